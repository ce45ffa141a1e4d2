namespace LMSOffice.ExerciseStatus
{
    public partial class ExerciseInfo
    {
        partial void SetExcelStatus(LMSOOfficeApp OfficeApp)
        {
            ExcelStatus = new ExcelStatus { sFormatsRegistryOriginal = ((LMSOExcel)OfficeApp).sFormatsRegistryOriginal };
        }
    }
}
