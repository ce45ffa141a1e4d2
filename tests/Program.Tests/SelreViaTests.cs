using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Program.Tests
{
    public class SelreViaTests
    {
        private const string OutlookKey = @"Software\Microsoft\Office\16.0\Outlook";

        public SelreViaTests()
        {
            TempRegistry.Reset();
            // What the console reads on the machine: Outlook's install folder (its name gives the
            // version) and the user's ProfileList entry, whose SID key must start with a capital S.
            string officeDir = Directory.CreateDirectory(Path.Combine(TempRegistry.Root, "Office16")).FullName;
            using (var appPath = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE"))
            {
                appPath.SetValue("Path", officeDir);
            }
            using (var user = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList\S-1-5-21-1000"))
            {
                user.SetValue("ProfileImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            TempRegistry.CreateKeyFolder(@"LocalMachine\software\microsoft\windows nt\currentversion\profilelist\S-1-5-21-1000");
            // The user's own profile, the default one.
            Registry.CurrentUser.CreateSubKey(OutlookKey + @"\Profiles\outlook").Close();
            using (var outlook = Registry.CurrentUser.CreateSubKey(OutlookKey))
            {
                outlook.SetValue("DefaultProfile", "outlook");
            }
        }

        /// <summary>Runs SelreVia.exe's Main and returns what it wrote to the console.</summary>
        private static string Run(params string[] args)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assembly.Load("SelreVia").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static object Outlook(string valueName)
        {
            using (var outlook = Registry.CurrentUser.OpenSubKey(OutlookKey))
            {
                return outlook.GetValue(valueName);
            }
        }

        private static string[] Profiles()
        {
            using (var profiles = Registry.CurrentUser.OpenSubKey(OutlookKey + @"\Profiles"))
            {
                return profiles.GetSubKeyNames();
            }
        }

        /// <summary>The values named valueName in the temporary profile's keys.</summary>
        private static object[] ProfileValues(string valueName)
        {
            using (var profile = Registry.CurrentUser.OpenSubKey(OutlookKey + @"\Profiles\__SelravelProfile"))
            {
                return profile.GetSubKeyNames().Select(name =>
                {
                    using (var section = profile.OpenSubKey(name))
                    {
                        return section.GetValue(valueName);
                    }
                }).Where(value => value != null).ToArray();
            }
        }

        [Fact]
        public void OutlookCreateProfile_makes_the_temporary_profile_the_default_and_reports_the_users()
        {
            string output = Run("OutlookCreateProfile", "", "a.pst||b.pst|", "user@example.org");

            Assert.Equal("Operation completed successfully! DefaultProfileName=[outlook]" + Environment.NewLine, output);
            Assert.Equal("__SelravelProfile", Outlook("DefaultProfile"));
            Assert.Equal(new[] { "a.pst", "b.pst" }, ProfileValues("PST Path").OrderBy(p => p));
            Assert.Equal(new object[] { "user@example.org" }, ProfileValues("Account Name"));
            Assert.Equal(new object[] { 1 }, ProfileValues("SMTP Use Auth"));
        }

        [Fact]
        public void OutlookRestoreProfile_sets_the_users_profile_back_and_deletes_the_temporary_one()
        {
            Run("OutlookCreateProfile", "", "a.pst", "user@example.org");

            string output = Run("OutlookRestoreProfile", "OUTLOOK");

            Assert.Equal("Operation completed successfully!" + Environment.NewLine, output);
            Assert.Equal("outlook", Outlook("DefaultProfile"));
            Assert.Equal(new[] { "outlook" }, Profiles());
        }

        [Fact]
        public void OutlookImportMessages_saves_the_existing_files_into_the_profile()
        {
            Run("OutlookCreateProfile", "", "a.pst", "user@example.org");
            string message = Path.Combine(TempRegistry.Root, "m1.msg");
            File.WriteAllText(message, "");

            Run("OutlookImportMessages", message + "|" + message + ".missing");

            Assert.Equal(new object[] { message }, ProfileValues("Imported From"));
            Assert.Equal(new object[] { 6 }, ProfileValues("Folder"));
        }

        [Theory]
        [InlineData("OutlookCreateProfile", "", "a.pst")]
        [InlineData("OutlookRestoreProfile")]
        [InlineData("OutlookImportMessages", "m1.msg", "m2.msg")]
        public void A_wrong_argument_count_is_reported_with_the_arguments(params string[] args)
        {
            string output = Run(args);

            Assert.Equal("Error: Invalid parameters" + Environment.NewLine + "Parameters: " + string.Join(Environment.NewLine, args) + Environment.NewLine, output);
        }

        [Theory]
        [InlineData("outlookrestoreprofile", "outlook")]
        [InlineData]
        public void An_unknown_or_missing_command_is_reported(params string[] args)
        {
            string output = Run(args);

            Assert.StartsWith("Error: Incorrect command" + Environment.NewLine + "Parameters: ", output);
        }

        [Fact]
        public void OutlookCreateProfile_without_a_pst_file_stops_before_touching_the_profiles()
        {
            string output = Run("OutlookCreateProfile", "", "||", "user@example.org");

            Assert.StartsWith("Error: There must be at least one pst file to import", output);
            Assert.Equal("outlook", Outlook("DefaultProfile"));
            Assert.Equal(new[] { "outlook" }, Profiles());
        }

        [Fact]
        public void LMSOSysTools_runs_the_built_SelreVia_for_the_bitness_of_Office()
        {
            // 002's "clear Outlook" setting: GetUtilsPath picks the console of Office's bitness and
            // CallConsoleApp returns what it printed.
            Run("OutlookCreateProfile", "", "a.pst", "user@example.org");
            using (var word = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe"))
            {
                word.SetValue("Path", Path.Combine(TempRegistry.Root, "Office16"));
            }
            using (var outlook = Registry.LocalMachine.CreateSubKey(OutlookKey))
            {
                outlook.SetValue("Bitness", "x64");
                Assert.Equal("x64/SelreVia.exe", LMSOffice.LMSOSysTools.GetUtilsPath());
                outlook.SetValue("Bitness", "x86");
            }
            // The console started below has its HOME in the temporary folder: its user's ProfileList entry.
            using (var user = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList\S-1-5-21-1001"))
            {
                user.SetValue("ProfileImagePath", Path.Combine(TempRegistry.Root, "home"));
            }
            TempRegistry.CreateKeyFolder(@"LocalMachine\software\microsoft\windows nt\currentversion\profilelist\S-1-5-21-1001");
            TempRegistry.Flush();
            // Windows finds the relative path in the application's folder; Mono needs it in full.
            string utils = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LMSOffice.LMSOSysTools.GetUtilsPath());

            string output = LMSOffice.LMSOSysTools.CallConsoleApp(utils, "OutlookRestoreProfile \"outlook\"");

            Assert.Contains("Operation completed successfully!", output);
            Assert.Equal("outlook", Outlook("DefaultProfile"));
        }
    }
}
