namespace LMSOffice.ExerciseStatus
{
    public partial class ExerciseInfo
    {
        partial void SetAccessStatus(LMSOOfficeApp OfficeApp)
        {
            LMSOAccess Access = (LMSOAccess)OfficeApp;
            AccessStatus = new AccessStatus
            {
                KeyCount = Access.KeyCount,
                bCorrectAux = Access.bCorrectAux,
                ValuesRow = Access.ValuesRow,
                AuxWidth = Access.AuxWidth,
                auxQuery = Access.auxQuery,
                tablasItems = Access.tablasItems,
                NameControls = Access.NameControls,
                BtnCaption = Access.BtnCaption,
                ReduceContr = Access.ReduceContr
            };
        }
    }
}
