namespace LMSOffice.ExerciseStatus
{
    public partial class ExerciseInfo
    {
        partial void SetWordStatus(LMSOOfficeApp OfficeApp)
        {
            LMSOWord Word = (LMSOWord)OfficeApp;
            WordStatus = new WordStatus
            {
                KeyCount = Word.KeyCount,
                bDoubleClick = Word.bDoubleClick,
                bOpenedDocument = Word.bOpenedDocument,
                InsertPictureWindowType = Word.InsertPictureWindowType,
                images = Word.images,
                smartArt = Word.smartArt,
                pages = Word.pages,
                buid = Word.buid,
                sTMPLastPicture = Word.sTMPLastPicture,
                iTMPTotalImages = Word.iTMPTotalImages,
                LastPicturePath = Word.LastPicturePath,
                ImagesInserted = Word.ImagesInserted
            };
        }
    }
}
