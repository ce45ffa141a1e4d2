using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

using LMSOEnums;

namespace LMSOffice.ExerciseStatus
{
    /// <summary>
    /// One file of the exercise when progress is saved: where it is, whether the application has it
    /// open, saved and visible, and its MD5. Files of the working directory are known by their
    /// path inside it (FileName), so that they can be put back in the working directory of the
    /// session that loads the progress.
    /// </summary>
    public class FileStatus
    {
        /// <summary>
        /// Full path of the file when its status was taken.
        /// </summary>
        public string sFilePath { get; set; }

        /// <summary>
        /// Path inside the working directory; the full path for a file on LocalUserDrive.
        /// </summary>
        public string FileName { get; set; }

        public DirectoryBase Directory { get; set; }
        public string MD5 { get; set; }

        /// <summary>
        /// Position of the document in the application's list, the order in which it is opened
        /// again.
        /// </summary>
        public int iNumber { get; set; }

        public bool isOpen { get; set; }
        public bool Saved { get; set; }
        public bool VisibleWindow { get; set; }
        public bool FileExists { get; set; }

        /// <summary>
        /// The file travels in the partial-progress zip.
        /// </summary>
        public bool Include { get; set; }

        private const string sInfoFileName = "info.json";

        /// <summary>
        /// MD5 of the file's content as 32 lower-case hexadecimal digits.
        /// </summary>
        public static string CalculateMD5(string sFilePath)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = File.OpenRead(sFilePath))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Takes the MD5 of each file that exists; a missing file gets none.
        /// </summary>
        public static void SetMD5(List<FileStatus> Files)
        {
            foreach (FileStatus oFile in Files)
            {
                oFile.MD5 = File.Exists(oFile.sFilePath) ? CalculateMD5(oFile.sFilePath) : null;
            }
        }

        public static void AddFileInfo(LMSOOfficeApp OfficeApp, List<FileStatus> Files, int iNumber, string sFilePath, DirectoryBase Directory,
                                       bool isOpen, bool Saved, bool VisibleWindow, bool FileExists)
        {
            Files.Add(new FileStatus
            {
                sFilePath = sFilePath,
                FileName = Directory == DirectoryBase.LocalUserDrive ? sFilePath : GetRelativePath(OfficeApp.sWorkingDirectory, sFilePath),
                Directory = Directory,
                iNumber = iNumber,
                isOpen = isOpen,
                Saved = Saved,
                VisibleWindow = VisibleWindow,
                FileExists = FileExists
            });
        }

        /// <summary>
        /// Resources: inside the resources folder of the exercise. Templates: elsewhere inside its
        /// working directory (the templates and projects folders). LocalUserDrive: anywhere else,
        /// including a document that was never saved and so has no folder.
        /// </summary>
        public static DirectoryBase CheckDirectoryBase(LMSOOfficeApp OfficeApp, string sFilePath)
        {
            if (GetRelativePath(OfficeApp.sMyResourcesFilesPath, sFilePath) != null)
            {
                return DirectoryBase.Resources;
            }
            if (GetRelativePath(OfficeApp.sWorkingDirectory, sFilePath) != null)
            {
                return DirectoryBase.Templates;
            }
            return DirectoryBase.LocalUserDrive;
        }

        /// <summary>
        /// Adds the files of the templates, projects and resources folders that the application
        /// has not listed (GetOpenFiles), as closed and saved. Hidden files (the owner files that
        /// Office keeps beside an open document) are left out.
        /// </summary>
        public static void GetWorkspaceFiles(LMSOOfficeApp OfficeApp, List<FileStatus> Files)
        {
            foreach (string sFolder in new[] { OfficeApp.sMyTemplatesFilesPath, OfficeApp.sMyProjectsFilesPath, OfficeApp.sMyResourcesFilesPath })
            {
                if (!System.IO.Directory.Exists(sFolder))
                {
                    continue;
                }

                foreach (string sFilePath in System.IO.Directory.GetFiles(sFolder, "*", SearchOption.AllDirectories))
                {
                    if ((File.GetAttributes(sFilePath) & FileAttributes.Hidden) == 0 &&
                        !Files.Any(x => String.Equals(x.sFilePath, sFilePath, StringComparison.OrdinalIgnoreCase)))
                    {
                        AddFileInfo(OfficeApp, Files, 0, sFilePath, CheckDirectoryBase(OfficeApp, sFilePath), false, true, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Copies into a new temporary folder, under their path inside the working directory, the
        /// files that have to travel: those of the working directory that exist and are not as
        /// they were copied when the exercise started (a file with the MD5 of its initial copy is
        /// copied again from the templates and resources when the exercise starts); a file with no
        /// initial copy travels when it was written since the exercise began, so that earlier
        /// exams' files stay out. Include tells which. Call SetMD5 first.
        /// </summary>
        public static DirectoryInfo CopyFilesToTempDirectory(string sWorkingDirectory, List<FileStatus> InitialFiles, List<FileStatus> Files, DateTime dUTCExerciseStart)
        {
            DirectoryInfo oTmpDirectory = System.IO.Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Files"));

            foreach (FileStatus oFile in Files)
            {
                string sRelativePath = GetRelativePath(sWorkingDirectory, oFile.sFilePath);
                FileStatus oInitialFile = InitialFiles.FirstOrDefault(x => String.Equals(x.sFilePath, oFile.sFilePath, StringComparison.OrdinalIgnoreCase));

                oFile.Include = sRelativePath != null && File.Exists(oFile.sFilePath) &&
                                (oInitialFile == null ? File.GetLastWriteTimeUtc(oFile.sFilePath) >= dUTCExerciseStart : oInitialFile.MD5 != oFile.MD5);
                if (oFile.Include)
                {
                    string sTarget = Path.Combine(oTmpDirectory.FullName, sRelativePath);
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
                    File.Copy(oFile.sFilePath, sTarget, true);
                }
            }

            return oTmpDirectory;
        }

        /// <summary>
        /// Writes the exercise status as info.json beside the copied files and zips the folder. The
        /// zip, named uniquely, goes into the folder's parent, so that deleting the zip's folder
        /// removes both.
        /// </summary>
        public static string CreatePartialProgressFilesZip(DirectoryInfo oDirectory, string sInfo)
        {
            File.WriteAllText(Path.Combine(oDirectory.FullName, sInfoFileName), sInfo);

            string sZipFilePath = Path.Combine(oDirectory.Parent.FullName, Guid.NewGuid().ToString("N") + ".zip");
            ZipFile.CreateFromDirectory(oDirectory.FullName, sZipFilePath);
            return sZipFilePath;
        }

        /// <summary>
        /// Unpacks a partial-progress zip into a new temporary folder and returns that folder.
        /// </summary>
        public static string DecompressFile(string sZipFilePath)
        {
            string sTmpDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            ZipFile.ExtractToDirectory(sZipFilePath, sTmpDirectory);
            return sTmpDirectory;
        }

        /// <summary>
        /// Copies the file from the unpacked zip to its place in this session's working directory,
        /// over the copy that the exercise start made. It counts as written in this session, so
        /// that it travels again in the next progress zip.
        /// </summary>
        public void RestoreFile(LMSOOfficeApp OfficeApp, string sTmpDirectory)
        {
            string sTarget = GetRealPath(OfficeApp);
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
            File.Copy(Path.Combine(sTmpDirectory, FileName), sTarget, true);
            File.SetLastWriteTimeUtc(sTarget, DateTime.UtcNow);
        }

        /// <summary>
        /// Where the file is in this session.
        /// </summary>
        public string GetRealPath(LMSOOfficeApp OfficeApp)
        {
            return Directory == DirectoryBase.LocalUserDrive ? sFilePath : Path.Combine(OfficeApp.sWorkingDirectory, FileName);
        }

        /// <summary>
        /// Path of the file inside the folder; null when it is not inside it.
        /// </summary>
        private static string GetRelativePath(string sFolder, string sFilePath)
        {
            string sFullFolder = Path.GetFullPath(sFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sFullPath = Path.GetFullPath(sFilePath);
            return sFullPath.StartsWith(sFullFolder, StringComparison.OrdinalIgnoreCase) ? sFullPath.Substring(sFullFolder.Length) : null;
        }
    }
}
