using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LMSOEnums;
using LMSOffice;
using LMSOffice.ExerciseStatus;
using Newtonsoft.Json;
using Xunit;

namespace Program.Tests
{
    public class ExerciseStatusTests : IDisposable
    {
        private readonly string sWorkingDirectory = Path.Combine(Path.GetTempPath(), "ExerciseStatusTests" + Guid.NewGuid().ToString("N"));

        public ExerciseStatusTests()
        {
            Directory.CreateDirectory(Path.Combine(sWorkingDirectory, "Templates"));
            Directory.CreateDirectory(Path.Combine(sWorkingDirectory, "MyProjects"));
        }

        public void Dispose()
        {
            Directory.Delete(sWorkingDirectory, true);
        }

        private string WriteFile(string sRelativePath, string sContent)
        {
            string sFilePath = Path.Combine(sWorkingDirectory, sRelativePath);
            File.WriteAllText(sFilePath, sContent);
            return sFilePath;
        }

        [Fact]
        public void CalculateMD5_gives_the_hex_digest_of_the_content()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", FileStatus.CalculateMD5(WriteFile("abc.txt", "abc")));
        }

        [Fact]
        public void Partial_progress_zip_carries_the_status_and_the_files_changed_since_the_start()
        {
            // As WinExercises copies the templates: their initial status is taken on copying.
            string sUnchanged = WriteFile(Path.Combine("Templates", "a.docx"), "template a");
            string sChanged = WriteFile(Path.Combine("Templates", "c.docx"), "template c");
            var initial = new List<FileStatus>
            {
                new FileStatus { sFilePath = sUnchanged, Directory = DirectoryBase.Templates, MD5 = FileStatus.CalculateMD5(sUnchanged) },
                new FileStatus { sFilePath = sChanged, Directory = DirectoryBase.Templates, MD5 = FileStatus.CalculateMD5(sChanged) }
            };
            File.WriteAllText(sChanged, "student's work");
            string sNew = WriteFile(Path.Combine("MyProjects", "b.docx"), "new file");
            var files = new[] { sUnchanged, sChanged, sNew }.Select(x => new FileStatus { sFilePath = x, Directory = DirectoryBase.Templates }).ToList();

            FileStatus.SetMD5(files);
            DirectoryInfo oTmp = FileStatus.CopyFilesToTempDirectory(sWorkingDirectory, initial, files);
            string sZip = FileStatus.CreatePartialProgressFilesZip(oTmp, "encrypted status");
            string sUnpacked = FileStatus.DecompressFile(sZip);

            Assert.Equal(new[] { false, true, true }, files.Select(x => x.Include));
            Assert.Equal("encrypted status", File.ReadAllText(Path.Combine(sUnpacked, "info.json")));
            Assert.Equal("student's work", File.ReadAllText(Path.Combine(sUnpacked, "Templates", "c.docx")));
            Assert.Equal("new file", File.ReadAllText(Path.Combine(sUnpacked, "MyProjects", "b.docx")));
            Assert.False(File.Exists(Path.Combine(sUnpacked, "Templates", "a.docx")));

            Directory.Delete(Path.GetDirectoryName(sZip), true);
            Directory.Delete(sUnpacked, true);
        }

        [Fact]
        public void Files_outside_the_working_directory_or_missing_stay_out_of_the_zip()
        {
            string sOutside = Path.Combine(Path.GetTempPath(), "ExerciseStatusTests" + Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllText(sOutside, "elsewhere");
            var files = new List<FileStatus>
            {
                new FileStatus { sFilePath = sOutside, Directory = DirectoryBase.LocalUserDrive },
                new FileStatus { sFilePath = Path.Combine(sWorkingDirectory, "MyProjects", "gone.docx"), Directory = DirectoryBase.Templates }
            };

            FileStatus.SetMD5(files);
            DirectoryInfo oTmp = FileStatus.CopyFilesToTempDirectory(sWorkingDirectory, new List<FileStatus>(), files);

            Assert.All(files, x => Assert.False(x.Include));
            Assert.Null(files[1].MD5);
            Assert.Empty(oTmp.GetFiles("*", SearchOption.AllDirectories));
            File.Delete(sOutside);
            oTmp.Parent.Delete(true);
        }

        [Fact]
        public void SaveStatus_writes_the_json_that_the_app_reads_back()
        {
            var info = new ExerciseInfo
            {
                CompletedQuestions = new short[] { 1, 3 },
                CurrentQuestion = 2,
                TimeLimit = new TimeSpan(0, 50, 0),
                FilesInfo = new List<FileStatus> { new FileStatus { sFilePath = "x", FileName = Path.Combine("MyProjects", "b.docx"), Directory = DirectoryBase.Templates, iNumber = 2, isOpen = true, Include = true, MD5 = "m" } },
                WindowNamesOpenedList = new List<LMSOEnumWindows> { LMSOEnumWindows.Caption },
                HotKeys = new List<LMSOHotKey> { new LMSOHotKey { sModifiers = "100", Keys = new List<int> { 0x4E } } },
                ValidationsInfo = new List<ValidationStatus> { new ValidationStatus { idQuestion = 7, iQuestionOrder = 1, idValidation = 42, iValidationOrder = 2, bCorrect = true, Parameters = new Dictionary<string, string> { { "KeyPressed", "Yes" } } } },
                ClipboardText = "copied",
                WordStatus = new WordStatus { KeyCount = 4, ImagesInserted = new List<string> { "p.png" } },
                TmpDirectory = "not saved"
            };
            string sFilePath = Path.Combine(sWorkingDirectory, "status.json");

            info.SaveStatus(sFilePath);
            var read = JsonConvert.DeserializeObject<ExerciseInfo>(File.ReadAllText(sFilePath));

            Assert.Equal(info.GetStatus(), read.GetStatus());
            Assert.Equal(new short[] { 1, 3 }, read.CompletedQuestions);
            Assert.Equal(new TimeSpan(0, 50, 0), read.TimeLimit);
            Assert.Equal(Path.Combine("MyProjects", "b.docx"), read.FilesInfo.Single().FileName);
            Assert.Equal("Yes", read.ValidationsInfo.Single().Parameters["KeyPressed"]);
            Assert.Equal(new List<int> { 0x4E }, read.HotKeys.Single().Keys);
            Assert.Equal("p.png", read.WordStatus.ImagesInserted.Single());
            Assert.Null(read.TmpDirectory);
        }
    }
}
