namespace LMSOffice
{
    /// <summary>
    /// The folders of an exercise: the course's starter files and resources, and the student's
    /// own copies of them.
    /// </summary>
    public class LMSOFilePaths
    {
        public string sTemplatesDirectoryName { get; set; }
        public string sResourceFilesPath { get; set; }
        public string sTemplatesFilesPath { get; set; }
        public string sMyTemplatesFilesPath { get; set; }
        public string sMyProjectsFilesPath { get; set; }
        public string sMyResourcesFilesPath { get; set; }
        public string sWorkingDirectory { get; set; }

        public LMSOFilePaths(string _sTemplatesDirectoryName, string _sResourceFilesPath, string _sTemplatesFilesPath, string _sMyTemplatesFilesPath,
                             string _sMyProjectsFilesPath, string _sMyResourcesFilesPath, string _sWorkingDirectory)
        {
            sTemplatesDirectoryName = _sTemplatesDirectoryName;
            sResourceFilesPath = _sResourceFilesPath;
            sTemplatesFilesPath = _sTemplatesFilesPath;
            sMyTemplatesFilesPath = _sMyTemplatesFilesPath;
            sMyProjectsFilesPath = _sMyProjectsFilesPath;
            sMyResourcesFilesPath = _sMyResourcesFilesPath;
            sWorkingDirectory = _sWorkingDirectory;
        }
    }
}
