using System;
using System.Linq;
using LMSOEnums;
using LMSOffice;
using Microsoft.Win32;
using Xunit;

namespace Program.Tests
{
    public class LMSOSysToolsTests
    {
        [Fact]
        public void GetOfficeApp_gives_the_application_id_of_a_course_id()
        {
            // 002 stores (byte)GetOfficeApp(idVersion) as its idApplication: 7 is Outlook 2013,
            // 13 Access 2016, 19 Excel Expert 2019.
            Assert.Equal(5, (byte)LMSOSysTools.GetOfficeApp(7));
            Assert.Equal(4, (byte)LMSOSysTools.GetOfficeApp(13));
            Assert.Equal(2, (byte)LMSOSysTools.GetOfficeApp(19));
        }

        [Fact]
        public void GetOfficeApp_gives_Word_for_an_id_of_no_course()
        {
            // 002 asks with idVersion 0 before it defaults the version to 1.
            Assert.Equal(OfficeApplications.Word, LMSOSysTools.GetOfficeApp(0));
        }

        [Theory]
        [InlineData(OfficeVersionsApplication.Word2013, "15.0")]
        [InlineData(OfficeVersionsApplication.MicrosoftPowerPoint2016, "16.0")]
        [InlineData(OfficeVersionsApplication.Outlook2019, "17.0")]
        public void GetOfficeVersion_gives_the_Office_version_of_a_course(OfficeVersionsApplication course, string version)
        {
            Assert.Equal(version, LMSOSysTools.GetOfficeVersion(course));
        }

        [Fact]
        public void GetOfficeVersion_gives_empty_for_a_value_of_no_course()
        {
            Assert.Equal("", LMSOSysTools.GetOfficeVersion((OfficeVersionsApplication)0));
        }

        [Fact]
        public void GetOfficeAppEquivalentVersion_steps_back_one_Office_version_of_the_same_course()
        {
            Assert.Equal(OfficeVersionsApplication.ExcelExpert2016, LMSOSysTools.GetOfficeAppEquivalentVersion(OfficeVersionsApplication.ExcelExpert2019));
            Assert.Equal(OfficeVersionsApplication.Access2013, LMSOSysTools.GetOfficeAppEquivalentVersion(OfficeVersionsApplication.Access2016));
        }

        [Fact]
        public void GetOfficeAppEquivalentVersion_throws_for_a_2013_course()
        {
            var ex = Assert.Throws<Exception>(() => LMSOSysTools.GetOfficeAppEquivalentVersion(OfficeVersionsApplication.Word2013));
            Assert.Equal("Equivalent version not found", ex.Message);
        }

        [Fact]
        public void ClearUsedTemplates_removes_every_recent_entry_of_the_templates()
        {
            // Both entries name the first template; the second template is still compared after
            // the first entry is deleted.
            TempRegistry.Reset();
            const string recent = @"Software\Microsoft\Office\16.0\Word\Recent Templates";
            using (var key = Registry.CurrentUser.CreateSubKey(recent))
            {
                key.SetValue("Friendly1", "Report");
                key.SetValue("Template1", @"C:\Templates\Report.dotx");
                key.SetValue("Item Metadata 2", "<Metadata><Title>Report</Title></Metadata>");
                key.SetValue("Item 2", @"C:\Templates\Report.dotx");
            }

            LMSOSysTools.ClearUsedTemplates("16.0", "Word", new[] { "Report.dotx", "Budget.dotx" });

            using (var key = Registry.CurrentUser.OpenSubKey(recent))
            {
                Assert.Empty(key.GetValueNames());
            }
        }

        [Fact]
        public void Every_Excel_validation_has_a_code_of_its_own()
        {
            // 002 casts the exam's idValidation to LMSOExcelVal and shows the validation's name.
            Assert.Equal(Enum.GetNames(typeof(LMSOExcelVal)).Length, Enum.GetValues(typeof(LMSOExcelVal)).Cast<short>().Distinct().Count());
        }
    }
}
