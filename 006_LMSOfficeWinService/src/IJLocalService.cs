/*
 * Declares the WCF contract for a local HTTP service whose operations are called with JSON. One
 * operation answers OPTIONS requests; the others are POST calls that report app info, start apps
 * or Office apps, search for updates and manage the installation. Each POST operation shares one
 * attribute set, so wrapped JSON requests and replies apply uniformly.
 */
namespace LMSOfficeWinService {

    [System.ServiceModel.ServiceContract]
    public interface IJLocalService {

        /// <summary>
        /// UriTemplate "*" matches every path, so any OPTIONS request to the endpoint lands on this
        /// void operation.
        /// </summary>
        [System.ServiceModel.OperationContract, System.ServiceModel.Web.WebInvoke(Method = "OPTIONS", UriTemplate = "*")]
        void GetOptions();

        /// <summary>
        /// Wrapped body style means request parameters arrive as named JSON properties and the
        /// reply nests the return value under a property named after the operation plus "Result".
        /// </summary>
        [System.ServiceModel.OperationContract, System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, RequestFormat =
        System.ServiceModel.Web.WebMessageFormat.Json)]
        JAppInfo GetAppInfo();

        [System.ServiceModel.OperationContract, System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, RequestFormat =
        System.ServiceModel.Web.WebMessageFormat.Json)]
        JAppSession StartApp(string sString);

        [System.ServiceModel.OperationContract, System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, RequestFormat =
        System.ServiceModel.Web.WebMessageFormat.Json)]
        JAppSession StartOfficeApp(string sApp);

        /// <summary>
        /// Takes the same idLanguage, idExam and s values that the generated update client's
        /// GetFilesInformation sends, plus a cancel flag.
        /// </summary>
        [System.ServiceModel.OperationContract, System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, RequestFormat =
        System.ServiceModel.Web.WebMessageFormat.Json)]
        JASearchTemplateUpdatesResult SearchUpdates(byte idLanguage, long idExam, bool cancel, string s);

        /// <summary>
        /// With the default WCF JSON serializer, the dictionary travels as an array of Key/Value
        /// objects rather than a plain JSON object.
        /// </summary>
        [System.ServiceModel.OperationContract, System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, RequestFormat =
        System.ServiceModel.Web.WebMessageFormat.Json)]
        string ManageInstallation(string command, System.Collections.Generic.Dictionary<string, string> parameters);
    }
}
