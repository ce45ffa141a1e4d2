using IxroNo;
using LMSOEnums;
using MINETRAEnums;
using Xunit;

namespace Program.Tests
{
    public class IxroNoTests
    {
        [Fact]
        public void AccessConfLangauge_fills_the_captions_of_the_language_that_003_casts()
        {
            var autoText = new IxroNoBase();

            // As LMSOOfficeApp.ConfiAutoText hands its LMSOEnumLanguages on.
            autoText.AccessConfLangauge((MINETRAEnumLanguages)LMSOEnumLanguages.English);
            Assert.Equal("Forms", autoText.Formul);
            Assert.Equal(1440, autoText.Divmed);
            autoText.AccessConfLangauge((MINETRAEnumLanguages)LMSOEnumLanguages.Spanish);
            Assert.Equal("Formularios", autoText.Formul);
            Assert.Equal(567, autoText.Divmed);
            autoText.AccessConfLangauge((MINETRAEnumLanguages)LMSOEnumLanguages.Vietnamese);
            Assert.Equal("Biểu mẫu", autoText.Formul);

            // A language with no case leaves the captions as they were.
            autoText.AccessConfLangauge((MINETRAEnumLanguages)3);
            Assert.Equal("Biểu mẫu", autoText.Formul);
            Assert.Equal(567, autoText.Divmed);
        }
    }
}
