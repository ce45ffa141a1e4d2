using System.Runtime.Serialization;

namespace LMSOfficeWinService
{
    /// <summary>
    /// What is installed: the versions of LMSOfficeApp.exe (null when it is not registered) and of
    /// this service.
    /// </summary>
    [DataContract]
    public class JAppInfo
    {
        [DataMember]
        public string sAppVersion { get; set; }

        [DataMember]
        public string sServiceVersion { get; set; }
    }

    /// <summary>
    /// Whether the program was started; sMessage tells why not.
    /// </summary>
    [DataContract]
    public class JAppSession
    {
        [DataMember]
        public bool bStarted { get; set; }

        [DataMember]
        public string sMessage { get; set; }
    }

    /// <summary>
    /// The files that the update service lists for the exam, the ones fetched because the local
    /// copy was missing or differed, and whether the search was cancelled.
    /// </summary>
    [DataContract]
    public class JASearchTemplateUpdatesResult
    {
        [DataMember]
        public int iFound { get; set; }

        [DataMember]
        public int iUpdated { get; set; }

        [DataMember]
        public bool bCancelled { get; set; }
    }
}
