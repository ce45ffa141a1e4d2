using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LMSOEnums;
using LMSOffice;
using LMSOffice.ExerciseStatus;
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
        public void Partial_progress_zip_carries_the_status_and_the_files_changed_since_the_start()
        {
            // An earlier exam's file in the workspace; this exercise began a minute ago.
            string sEarlier = WriteFile(Path.Combine("MyProjects", "earlier.docx"), "earlier exam");
            File.SetLastWriteTimeUtc(sEarlier, DateTime.UtcNow.AddDays(-1));
            DateTime dExerciseStart = DateTime.UtcNow.AddMinutes(-1);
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
            var files = new[] { sUnchanged, sChanged, sNew, sEarlier }.Select(x => new FileStatus { sFilePath = x, Directory = DirectoryBase.Templates }).ToList();

            FileStatus.SetMD5(files);
            DirectoryInfo oTmp = FileStatus.CopyFilesToTempDirectory(sWorkingDirectory, initial, files, dExerciseStart);
            string sUnpacked = null;
            try
            {
                sUnpacked = FileStatus.DecompressFile(FileStatus.CreatePartialProgressFilesZip(oTmp, "encrypted status"));

                Assert.Equal(new[] { false, true, true, false }, files.Select(x => x.Include));
                Assert.Equal("encrypted status", File.ReadAllText(Path.Combine(sUnpacked, "info.json")));
                Assert.Equal("student's work", File.ReadAllText(Path.Combine(sUnpacked, "Templates", "c.docx")));
                Assert.Equal("new file", File.ReadAllText(Path.Combine(sUnpacked, "MyProjects", "b.docx")));
                Assert.False(File.Exists(Path.Combine(sUnpacked, "Templates", "a.docx")));
                Assert.False(File.Exists(Path.Combine(sUnpacked, "MyProjects", "earlier.docx")));
            }
            finally
            {
                oTmp.Parent.Delete(true);
                if (sUnpacked != null)
                    Directory.Delete(sUnpacked, true);
            }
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

            DirectoryInfo oTmp = null;
            try
            {
                FileStatus.SetMD5(files);
                oTmp = FileStatus.CopyFilesToTempDirectory(sWorkingDirectory, new List<FileStatus>(), files, DateTime.MinValue);

                Assert.All(files, x => Assert.False(x.Include));
                Assert.Null(files[1].MD5);
                Assert.Empty(oTmp.GetFiles("*", SearchOption.AllDirectories));
            }
            finally
            {
                File.Delete(sOutside);
                oTmp?.Parent.Delete(true);
            }
        }
    }
}
