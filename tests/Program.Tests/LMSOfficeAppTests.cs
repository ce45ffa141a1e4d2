using System;
using System.Net;
using System.Net.Sockets;
using JSysSec;
using LMSOffice.ExerciseStatus;
using LMSOfficeApp.Code;
using LMSOfficeManage;
using LMSOfficeWinService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// What of 002 runs without WPF: the start link, the requests to the
    /// local service and the encryption of the partial progress. Its windows can't load here.
    /// </summary>
    public class LMSOfficeAppTests
    {
        private class Host : JWinService
        {
            public void Open() => OnStart(null);
            public void Close() => OnStop();
        }

        public LMSOfficeAppTests()
        {
            TempRegistry.Reset();
        }

        [Fact]
        public void DecodeArguments_splits_the_link_into_its_command_and_decoded_values()
        {
            string command = "";

            // As a browser hands it over, with the slash it adds after the command.
            var values = SysTools.DecodeArguments("lmso://Assess/?idL=2&idActivation=15&URLCoursePage=http%3A%2F%2Flocalhost%2FStudentCourse.aspx&s=a%2Bb", ref command);

            Assert.Equal("Assess", command);
            Assert.Equal("2", values["idL"]);
            Assert.Equal("15", values["idActivation"]);
            Assert.Equal("http://localhost/StudentCourse.aspx", values["URLCoursePage"]);
            Assert.Equal("a+b", values["s"]);
        }

        [Fact]
        public void ManageRequest_asks_the_running_local_service_for_the_Office_version_as_the_compatibility_check_does()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string host = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            LMSOfficeWinService.Properties.Settings.Default["BaseAddress"] = host + "/JService";
            var service = new Host();
            service.Open();
            try
            {
                // WinCheckCompatibility.GetOfficeInfo's request; no Office on this machine.
                string reply = new ManageRequest(host).MakeRequest(@"JService/ManageInstallation", "{\"command\":\"GetOfficeVersion\",\"parameters\":[]}");
                var info = new UserOfficeInfo((string)JObject.Parse(reply)["ManageInstallationResult"]);

                Assert.True(info.manageResult.Successfully, info.manageResult.Message);
                Assert.False(info.IsOfficeInstalled);
            }
            finally
            {
                service.Close();
            }
        }

        [Fact]
        public void The_partial_progress_info_comes_back_from_its_encryption()
        {
            var info = new ExerciseInfo { CurrentQuestion = 3, CompletedQuestions = new short[] { 1, 2 }, TmpDirectory = "not saved" };

            // As SaveProgressWorker_DoWork writes info.json and WinLoadPartialProgress reads it.
            string encrypted = SysEncryption.Encrypt(info.GetStatus());
            var back = JsonConvert.DeserializeObject<ExerciseInfo>(SysEncryption.Decrypt(encrypted));

            Assert.DoesNotContain("CompletedQuestions", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(encrypted)));
            Assert.Equal(3, back.CurrentQuestion);
            Assert.Equal(new short[] { 1, 2 }, back.CompletedQuestions);
            Assert.Null(back.TmpDirectory);
        }
    }
}
