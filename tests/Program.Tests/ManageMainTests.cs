using System.Collections.Generic;
using System.IO;
using LMSOfficeManage;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests
{
    public class ManageMainTests
    {
        public ManageMainTests()
        {
            TempRegistry.Reset();
        }

        private static JObject Run(string command, Dictionary<string, string> parameters = null)
        {
            return JObject.Parse(ManageMain.RunCommand(command, parameters ?? new Dictionary<string, string>()));
        }

        [Fact]
        public void GetOfficeVersion_reports_the_click_to_run_product()
        {
            using (var c2r = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun"))
            {
                using (var conf = c2r.CreateSubKey("Configuration"))
                {
                    conf.SetValue("ProductReleaseIds", "O365ProPlusRetail, ,VisioProRetail");
                    conf.SetValue("Platform", "x86");
                    conf.SetValue("VersionToReport", "16.0.1234.5678");
                    conf.SetValue("UpdateChannel", "Current");
                }
                using (var ids = c2r.CreateSubKey("ProductReleaseIDs"))
                {
                    ids.SetValue("ActiveConfiguration", "culture");
                    ids.CreateSubKey("culture").Close();
                }
            }
            // Mono lower-cases the keys it creates; the product key keeps its capitals as a folder.
            TempRegistry.CreateKeyFolder(@"LocalMachine\software\microsoft\office\clicktorun\productreleaseids\culture\O365ProPlusRetail.16");
            using (var u = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\O365ProPlusRetail - en-us"))
            {
                u.SetValue("DisplayName", "Office 365 ProPlus");
                u.SetValue("DisplayVersion", "16.0.1");
            }

            var result = Run("GetOfficeVersion");

            Assert.True((bool)result["Successfully"]);
            var products = JArray.Parse((string)result["Result"]);
            var product = Assert.Single(products);
            Assert.Equal("O365ProPlusRetail", (string)product["ProductReleaseId"]);
            Assert.Equal("O365ProPlusRetail.16", (string)product["ProductReleaseFullIds"]);
            Assert.Equal("Office 365 ProPlus", (string)product["ProductName"]);
            Assert.Equal("16.0.1234.5678", (string)product["Build"]);
            Assert.Equal("x86", (string)product["Platform"]);
            Assert.Equal("Current", (string)product["UpdateChannel"]);
            Assert.True((bool)product["C2RInstallation"]);
        }

        [Theory]
        [InlineData("90160000-0011-0000-0000-0000000FF1CE", "x86")]
        [InlineData("90160000-0011-0000-1000-0000000FF1CE", "x64")]
        public void GetOfficeVersion_reads_the_msi_platform_from_the_product_key(string productKey, string platform)
        {
            using (var u = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
            {
                using (var product = u.CreateSubKey("Office16.PROPLUS"))
                {
                    product.SetValue("DisplayName", "Office Professional Plus 2016");
                    product.SetValue("DisplayVersion", "16.0.4266.1001");
                }
            }
            // FindDisplayName looks for the product key below the machine key it searched.
            Registry.LocalMachine.CreateSubKey(productKey).Close();

            var result = Run("GetOfficeVersion");

            var product2 = Assert.Single(JArray.Parse((string)result["Result"]));
            Assert.Equal("Office Professional Plus 2016", (string)product2["ProductName"]);
            Assert.Equal("16.0.4266.1001", (string)product2["Build"]);
            Assert.Equal(platform, (string)product2["Platform"]);
            Assert.False((bool)product2["C2RInstallation"]);
        }

        [Fact]
        public void ChangeUpdateChannel_refuses_a_bad_channel_or_version_before_running_the_client()
        {
            using (var conf = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
            {
                conf.SetValue("ClientFolder", Path.GetDirectoryName(typeof(OfficeC2RClient.Program).Assembly.Location));
                conf.SetValue("UpdateChannel", "Deferred");
            }

            var badChannel = Run("ChangeUpdateChannel", new Dictionary<string, string> { { "Channel", "Beta" }, { "Version", "" } });
            var badVersion = Run("ChangeUpdateChannel", new Dictionary<string, string> { { "Channel", "Current" }, { "Version", "1 /x" } });

            Assert.Equal("Invalid Channel.", (string)badChannel["Message"]);
            Assert.Equal("Invalid Version.", (string)badVersion["Message"]);
            Assert.False((bool)badVersion["Successfully"]);
            using (var conf = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
            {
                Assert.Equal("Current", conf.GetValue("UpdateChannel"));
                Assert.Null(conf.GetValue("UpdateToVersion"));
            }
        }

        [Fact]
        public void GetOfficeUpdateStatus_reports_the_condition_and_tasks_state()
        {
            using (var conf = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
            {
                conf.SetValue("ClientFolder", TempRegistry.Root);
            }
            using (var update = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun\Scenario\UPDATE"))
            {
                using (var cond = update.CreateSubKey("Condition"))
                {
                    cond.SetValue("UpdateApplied", "True");
                    cond.SetValue("updatedownload", "False");
                }
                using (var tasks = update.CreateSubKey("TasksState"))
                {
                    tasks.SetValue("UPDATEDETECTION:1", "TASKSTATE_COMPLETED");
                    tasks.SetValue("UPDATEAPPLY:2", "TASKSTATE_EXECUTING");
                }
            }

            var result = Run("GetOfficeUpdateStatus");

            var status = JObject.Parse((string)result["Result"]);
            Assert.Equal("True", (string)status["UpdateCondition_Applied"]);
            Assert.Equal("False", (string)status["UpdateCondition_Updatedownload"]);
            Assert.Equal("", (string)status["UpdateCondition_Updateapply"]);
            Assert.Equal("TASKSTATE_COMPLETED", (string)status["TaskState_UpdateDetection"]);
            Assert.Equal("TASKSTATE_EXECUTING", (string)status["TaskState_UpdateApply"]);
            Assert.Null((string)status["TaskState_UpdateDownload"]);
        }

        [Fact]
        public void GetJServiceVersion_reads_the_service_beside_the_registered_app()
        {
            string folder = Path.Combine(TempRegistry.Root, "app");
            Directory.CreateDirectory(folder);
            // Of another version than the library, as every assembly built here is 1.0.0.0.
            File.Copy(typeof(JObject).Assembly.Location, Path.Combine(folder, "LMSOfficeWinService.exe"), true);
            string app = Path.Combine(folder, "LMSOfficeApp.exe");
            // The handler's path as it is usually registered, in quotes, and bare.
            foreach (string command in new[] { "\"" + app + "\" \"%1\"", app + " \"%1\"" })
            {
                using (var cmd = Registry.ClassesRoot.CreateSubKey(@"lmso\shell\open\command"))
                {
                    cmd.SetValue("", command);
                }

                var result = Run("GetJServiceVersion");

                Assert.True((bool)result["Successfully"], (string)result["Message"]);
                var expected = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(JObject).Assembly.Location).FileVersion;
                Assert.Equal(expected, (string)JObject.Parse((string)result["Result"])["Version"]);
            }
        }

        [Fact]
        public void GetJServiceVersion_fails_without_the_lmso_handler_and_unknown_commands_are_refused()
        {
            var noHandler = Run("GetJServiceVersion");
            var unknown = Run("Reboot");

            Assert.False((bool)noHandler["Successfully"]);
            Assert.False((bool)unknown["Successfully"]);
            Assert.Equal("Command not found.", (string)unknown["Message"]);
        }
    }
}
