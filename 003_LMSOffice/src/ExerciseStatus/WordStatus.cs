using System.Collections.Generic;

namespace LMSOffice.ExerciseStatus
{
    /// <summary>
    /// The LMSOWord fields that LMSOWord.LoadExerciseStatus restores.
    /// </summary>
    public class WordStatus
    {
        public int KeyCount { get; set; }
        public bool bDoubleClick { get; set; }
        public bool bOpenedDocument { get; set; }
        public string InsertPictureWindowType { get; set; }
        public int images { get; set; }
        public int smartArt { get; set; }
        public int pages { get; set; }
        public bool buid { get; set; }
        public string sTMPLastPicture { get; set; }
        public int iTMPTotalImages { get; set; }
        public string LastPicturePath { get; set; }
        public List<string> ImagesInserted { get; set; }
    }
}
