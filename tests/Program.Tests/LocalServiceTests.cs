using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LMSOfficeWinService;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Each test runs the service's host on a free loopback port and calls it as 002 and the
    /// browser pages do.
    /// </summary>
    public class LocalServiceTests : IDisposable
    {
        private class Host : JWinService
        {
            public void Open() => OnStart(null);
            public void Close() => OnStop();
        }

        private readonly Host host = new Host();
        private readonly string baseAddress = "http://localhost:" + FreePort() + "/JService";
        private readonly string folder = Path.Combine(TempRegistry.Root, Guid.NewGuid().ToString("N"));

        public LocalServiceTests()
        {
            TempRegistry.Reset();
            Directory.CreateDirectory(folder);
            LMSOfficeWinService.Properties.Settings.Default["BaseAddress"] = baseAddress;
            host.Open();
        }

        public void Dispose()
        {
            host.Close();
            Directory.Delete(folder, true);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private JObject Post(string operation, string data)
        {
            using (var wb = new WebClient { Encoding = Encoding.UTF8 })
            {
                wb.Headers.Add("Content-Type", "application/json");
                return JObject.Parse(wb.UploadString(baseAddress + "/" + operation, data));
            }
        }

        private JObject Manage(string data)
        {
            return JObject.Parse((string)Post("ManageInstallation", data)["ManageInstallationResult"]);
        }

        /// <summary>A program that writes the argument it was started with to started.txt beside it.</summary>
        private string WriteProgram(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/started.txt\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        private string WaitForStarted()
        {
            string started = Path.Combine(folder, "started.txt");
            for (int i = 0; i < 100 && !File.Exists(started); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(50);
            return File.ReadAllText(started).Trim();
        }

        [Fact]
        public void ManageInstallation_hands_the_command_and_its_parameters_to_004()
        {
            using (var conf = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
            {
                conf.SetValue("ClientFolder", Path.GetDirectoryName(typeof(OfficeC2RClient.Program).Assembly.Location));
            }

            // As 002's WinCheckCompatibility sends it.
            var result = Manage("{\"command\":\"ChangeUpdateChannel\",\"parameters\":[{\"Key\": \"Channel\", \"Value\": \"Current\"}, {\"Key\": \"Version\", \"Value\": \"16.0.2.3\"}]}");

            Assert.True((bool)result["Successfully"], (string)result["Message"]);
            using (var conf = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
            {
                Assert.Equal("Current", conf.GetValue("UpdateChannel"));
                Assert.Equal("16.0.2.3", conf.GetValue("UpdateToVersion"));
            }
        }

        [Fact]
        public void GetOptions_answers_the_preflight_with_the_CORS_headers()
        {
            var request = (HttpWebRequest)WebRequest.Create(baseAddress + "/ManageInstallation");
            request.Method = "OPTIONS";
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("*", response.Headers["Access-Control-Allow-Origin"]);
                Assert.Contains("POST", response.Headers["Access-Control-Allow-Methods"]);
                Assert.Equal("Content-Type", response.Headers["Access-Control-Allow-Headers"]);
            }
        }

        [Fact]
        public void GetAppInfo_reports_the_registered_app_and_the_service()
        {
            string app = Path.Combine(folder, "LMSOfficeApp.exe");
            // Of another version than the service, as every assembly built here is 1.0.0.0.
            File.Copy(typeof(JObject).Assembly.Location, app);
            using (var cmd = Registry.ClassesRoot.CreateSubKey(@"lmso\shell\open\command"))
            {
                cmd.SetValue("", "\"" + app + "\" \"%1\"");
            }

            var info = (JObject)Post("GetAppInfo", "{}")["GetAppInfoResult"];

            Assert.Equal(FileVersionInfo.GetVersionInfo(app).FileVersion, (string)info["sAppVersion"]);
            Assert.Equal(FileVersionInfo.GetVersionInfo(typeof(JWinService).Assembly.Location).FileVersion, (string)info["sServiceVersion"]);
        }

        [Fact]
        public void StartApp_starts_the_registered_app_with_the_link()
        {
            using (var cmd = Registry.ClassesRoot.CreateSubKey(@"lmso\shell\open\command"))
            {
                cmd.SetValue("", "\"" + WriteProgram("LMSOfficeApp.exe") + "\" \"%1\"");
            }

            var session = Post("StartApp", "{\"sString\":\"lmso://Exam?code=12\"}")["StartAppResult"];

            Assert.True((bool)session["bStarted"], (string)session["sMessage"]);
            Assert.Equal("lmso://Exam?code=12", WaitForStarted());
        }

        [Fact]
        public void StartOfficeApp_starts_the_program_of_its_App_Paths_entry()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\excel.exe"))
            {
                key.SetValue("", WriteProgram("EXCEL.EXE"));
            }

            var session = Post("StartOfficeApp", "{\"sApp\":\"excel.exe\"}")["StartOfficeAppResult"];

            Assert.True((bool)session["bStarted"], (string)session["sMessage"]);
            Assert.Equal("", WaitForStarted());
        }

        [Fact]
        public void SearchUpdates_fetches_the_changed_file_of_the_exam_and_leaves_the_unchanged_one()
        {
            // The update server keeps an exam's files in <idLanguage>/<idExam>/.
            string served = Path.Combine(folder, "Exams" + Guid.NewGuid().ToString("N"));
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(served));
            foreach (string root in new[] { served, local })
            {
                Directory.CreateDirectory(Path.Combine(root, "1", "7", "es"));
                File.WriteAllText(Path.Combine(root, "1", "7", "same.xlsx"), "same");
            }
            File.WriteAllText(Path.Combine(served, "1", "7", "es", "changed.docx"), "new");
            File.WriteAllText(Path.Combine(local, "1", "7", "es", "changed.docx"), "old");
            Directory.CreateDirectory(Path.Combine(served, "1", "8"));
            File.WriteAllText(Path.Combine(served, "1", "8", "other.docx"), "another exam");
            var unchangedTime = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(Path.Combine(local, "1", "7", "same.xlsx"), unchangedTime);
            string updates = "http://localhost:" + FreePort() + "/";
            LMSOfficeWinService.Properties.Settings.Default["UpdateServiceAddress"] = updates + "SelravelUpdate.asmx";
            var server = UpdateServer.Program.Start(served, updates);
            try
            {
                var result = Post("SearchUpdates", "{\"idLanguage\":1,\"idExam\":7,\"cancel\":false,\"s\":\"\"}")["SearchUpdatesResult"];

                Assert.Equal(2, (int)result["iFound"]);
                Assert.Equal(1, (int)result["iUpdated"]);
                Assert.Equal("new", File.ReadAllText(Path.Combine(local, "1", "7", "es", "changed.docx")));
                Assert.Equal(unchangedTime, File.GetLastWriteTimeUtc(Path.Combine(local, "1", "7", "same.xlsx")));
                Assert.False(Directory.Exists(Path.Combine(local, "1", "8")));
            }
            finally
            {
                server.Stop();
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void ManageInstallation_answers_a_failed_result_when_RunCommand_throws()
        {
            // Without a click-to-run client folder, ManageUpdateChannel's constructor throws.
            var result = Manage("{\"command\":\"ChangeUpdateChannel\",\"parameters\":[{\"Key\": \"Channel\", \"Value\": \"Current\"}, {\"Key\": \"Version\", \"Value\": \"\"}]}");

            Assert.False((bool)result["Successfully"]);
            Assert.Equal("The OfficeC2RClient program was not found.", (string)result["Message"]);
        }
    }
}
