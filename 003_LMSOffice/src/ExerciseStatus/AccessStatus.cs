using System.Collections.Generic;

namespace LMSOffice.ExerciseStatus
{
    /// <summary>
    /// The LMSOAccess fields that LMSOAccess.LoadExerciseStatus restores.
    /// </summary>
    public class AccessStatus
    {
        public int KeyCount { get; set; }
        public bool bCorrectAux { get; set; }
        public string[] ValuesRow { get; set; }
        public int AuxWidth { get; set; }
        public int auxQuery { get; set; }
        public List<string> tablasItems { get; set; }
        public Dictionary<string, int> NameControls { get; set; }
        public Dictionary<string, string> BtnCaption { get; set; }
        public Dictionary<string, int> ReduceContr { get; set; }
    }
}
