using System.Collections.Generic;

namespace LMSOffice.ExerciseStatus
{
    /// <summary>
    /// One validation of a saved exercise. LoadExerciseStatus finds it again by question id and
    /// order, then by validation id and order.
    /// </summary>
    public class ValidationStatus
    {
        public long idQuestion { get; set; }
        public int iQuestionOrder { get; set; }
        public int idValidation { get; set; }
        public int iValidationOrder { get; set; }
        public bool bCorrect { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
    }
}
