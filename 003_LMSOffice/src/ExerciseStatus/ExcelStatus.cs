namespace LMSOffice.ExerciseStatus
{
    /// <summary>
    /// The LMSOExcel field that LMSOExcel.LoadExerciseStatus restores.
    /// </summary>
    public class ExcelStatus
    {
        public string sFormatsRegistryOriginal { get; set; }
    }
}
