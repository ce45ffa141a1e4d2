using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LMSOEnums;
using LMSOfficeApp.JServices;
using LMSOfficeApp.JServicesfu;
using LMSOfficeApp.Properties;
using log4net;
using Microsoft.Win32;

namespace LMSOfficeApp.Code
{
    /// <summary>
    /// Helpers that every window shares: messages, colours, the wait window, the web services,
    /// the start link, the working folders and file checks.
    /// </summary>
    public static class SysTools
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SysTools));

        /// <summary>
        /// Name of the app's folder under Documents, and of its data folders.
        /// </summary>
        public const string sSelravelDirectoryName = "Selravel";

        /// <summary>
        /// The course page at the end of sURLCoursePage; taking it away leaves the server root.
        /// </summary>
        public const string sAccessUrl = "StudentCourse.aspx";

        private const string sWebServicePage = "WS/Selravel.svc";
        private const string sUploadServicePage = "WS/Selravelfu.svc";
        /// <summary>
        /// The web service of a developer's own machine, chosen in WinInputArgument.
        /// </summary>
        private const string sLocalWebServiceURL = "http://localhost/LMSOfficeWS/";
        private const string sHomeFileName = "Selravel.url";

        #region Messages
        public static MessageBoxResult ShowMesg(MessageTypes type, string sMessage)
        {
            switch (type)
            {
                case MessageTypes.Warning:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.OK, MessageBoxImage.Warning);
                case MessageTypes.Information:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.OK, MessageBoxImage.Information);
                case MessageTypes.Exclamation:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                case MessageTypes.ShowHand:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.OK, MessageBoxImage.Hand);
                case MessageTypes.Question:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.YesNo, MessageBoxImage.Question);
                case MessageTypes.QuestionCancel:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                case MessageTypes.OKCancel:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                case MessageTypes.Preview:
                    // Not modal: the exercise goes on while the message is shown.
                    WinMsg win = new WinMsg();
                    win.txtMsg.Text = sMessage;
                    win.SetImage(System.Drawing.SystemIcons.Information);
                    win.Show();
                    return MessageBoxResult.None;
                default:
                    return MessageBox.Show(sMessage, "Selravel", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public static MessageBoxResult ShowMesg(Exception ex)
        {
            if (log.IsErrorEnabled)
                log.Error(ex.Message, ex);
            return ShowMesg(MessageTypes.Error, ex.Message);
        }

        /// <summary>
        /// Yes opens the course page again with a new access code; the answer is returned.
        /// </summary>
        public static MessageBoxResult AskToReturnToSelravel(ExamData Data, MessageTypes type)
        {
            MessageBoxResult result = ShowMesg(type, Selravel.ReturnToSelravel);
            if (result == MessageBoxResult.Yes)
                CreateAccessCode(Data);
            return result;
        }
        #endregion

        #region Colours and windows
        /// <summary>
        /// Dark, mid, light and timer colour of each Office application.
        /// </summary>
        private static string[] GetColors(OfficeApplications App)
        {
            switch (App)
            {
                case OfficeApplications.Excel:
                    return new[] { "#217346", "#2E8B57", "#F0F7F3", "#185634" };
                case OfficeApplications.PowerPoint:
                    return new[] { "#B7472A", "#D35230", "#FCF3F0", "#8A3520" };
                case OfficeApplications.Access:
                    return new[] { "#A4373A", "#C0504D", "#FBF1F1", "#7A292B" };
                case OfficeApplications.Outlook:
                    return new[] { "#0072C6", "#2A8AD4", "#EFF6FC", "#00558F" };
                default:
                    return new[] { "#2B579A", "#3C6CB5", "#F1F5FB", "#1E3F72" };
            }
        }

        private static SolidColorBrush GetBrush(string sColor)
        {
            return (SolidColorBrush)new BrushConverter().ConvertFrom(sColor);
        }

        public static string GetColor1(OfficeApplications App)
        {
            return GetColors(App)[0];
        }

        /// <summary>
        /// Without "#", as the eBook page takes it in its address.
        /// </summary>
        public static string GetColor2(OfficeApplications App)
        {
            return GetColors(App)[1].TrimStart('#');
        }

        public static void GetAppColors(OfficeApplications App, out SolidColorBrush color, out SolidColorBrush button, out SolidColorBrush time)
        {
            string[] colors = GetColors(App);
            color = GetBrush(colors[0]);
            button = GetBrush(colors[1]);
            time = GetBrush(colors[3]);
        }

        /// <summary>
        /// Header buttons are white on the header; the others take the application colour, or
        /// with style "2" its outline.
        /// </summary>
        public static void ApplyButtonStyles(OfficeApplications App, List<Button> Buttons, bool bHeader = true, string sStyle = "")
        {
            SolidColorBrush color = GetBrush(GetColor1(App));
            foreach (Button btn in Buttons)
            {
                if (bHeader)
                {
                    btn.Background = Brushes.Transparent;
                    btn.BorderBrush = Brushes.Transparent;
                    btn.Foreground = Brushes.White;
                }
                else if (sStyle == "2")
                {
                    btn.Background = Brushes.White;
                    btn.BorderBrush = color;
                    btn.Foreground = color;
                }
                else
                {
                    btn.Background = color;
                    btn.BorderBrush = color;
                    btn.Foreground = Brushes.White;
                }
            }
        }

        public static void ChangeHeaderColor(OfficeApplications App, Panel grH1, Panel cvH2, Panel cvH3, Border borderMain)
        {
            string[] colors = GetColors(App);
            grH1.Background = GetBrush(colors[0]);
            cvH2.Background = GetBrush(colors[1]);
            cvH3.Background = GetBrush(colors[2]);
            borderMain.BorderBrush = grH1.Background;
        }

        /// <summary>
        /// "Microsoft Word Core 2016" from MicrosoftWordCore2016.
        /// </summary>
        public static string GetApplicationName(OfficeVersionsApplication Version)
        {
            string sName = Version.ToString().Replace("Microsoft", "");
            return "Microsoft " + Regex.Replace(sName, "(?<=[a-z])(?=[A-Z0-9])", " ");
        }

        public static string GetCurrentVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The kind of exercise, as WinExamResults names it, then the exam name.
        /// </summary>
        public static string GetExerciseTitle(ExamData Data)
        {
            string sTitle = "";
            if (!Data.bDefaultExam)
                sTitle = Selravel.lblTitleCustom;
            else
            {
                switch (Data.action)
                {
                    case ActionTypeProtocol.ExamAssessment:
                        sTitle = Selravel.lblTitleBenchmark;
                        break;
                    case ActionTypeProtocol.ExamStart:
                        sTitle = Selravel.lblTitleLearn;
                        break;
                    case ActionTypeProtocol.ExamPractice:
                        sTitle = Selravel.lblTitlePractice;
                        break;
                    case ActionTypeProtocol.ExamCreative:
                        sTitle = Selravel.lblTitleCreative;
                        break;
                    case ActionTypeProtocol.ExamValidate:
                        sTitle = Selravel.lblTitleValidate;
                        break;
                }
            }
            return string.IsNullOrEmpty(sTitle) ? Data.sExamName : string.Format("{0}: {1}", sTitle, Data.sExamName);
        }

        public static void CenterWindow(Window win)
        {
            double dWidth = win.ActualWidth > 0 ? win.ActualWidth : win.Width;
            double dHeight = win.ActualHeight > 0 ? win.ActualHeight : win.Height;
            win.Left = SystemParameters.WorkArea.Left + (SystemParameters.WorkArea.Width - dWidth) / 2;
            win.Top = SystemParameters.WorkArea.Top + (SystemParameters.WorkArea.Height - dHeight) / 2;
        }

        /// <summary>
        /// The one wait window that is open, if any.
        /// </summary>
        private static class WaitWindow
        {
            public static WinWait Current;
        }

        /// <summary>
        /// Shows the wait window, the open one if there is one; a message replaces its text.
        /// </summary>
        public static void WinWaitShow(ExamData Data, string sMessage = null)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (WaitWindow.Current == null)
                    WaitWindow.Current = new WinWait() { Data = Data };
                if (sMessage != null)
                    WaitWindow.Current.lblMesg.Content = sMessage;
                WaitWindow.Current.Show();
                WaitWindow.Current.Activate();
            });
        }

        /// <summary>
        /// Closes the open wait window and shows a new one.
        /// </summary>
        public static void Create_WinWaitShow(ExamData Data, string sMessage)
        {
            WinWaitHide();
            WinWaitShow(Data, sMessage);
        }

        /// <summary>
        /// Closes the wait window and brings the given window to the front.
        /// </summary>
        public static void WinWaitHide(Window winActivate = null)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (WaitWindow.Current != null)
                {
                    WaitWindow.Current.Close();
                    WaitWindow.Current = null;
                }
                if (winActivate != null && winActivate.IsVisible)
                    winActivate.Activate();
            });
        }
        #endregion

        #region Web services
        /// <summary>
        /// The local web service when asked for, else the service address of the link, else the
        /// service beside the course page.
        /// </summary>
        private static string GetServiceURL(string sURLCoursePage, string sURLWService, bool bUseLocalWebService, string sPage)
        {
            if (bUseLocalWebService)
                return sLocalWebServiceURL + sPage;
            if (!string.IsNullOrWhiteSpace(sURLWService))
                return sURLWService.TrimEnd('/') + "/" + Path.GetFileName(sPage);
            return sURLCoursePage.Replace(sAccessUrl, "") + sPage;
        }

        private static BasicHttpBinding GetBinding(string sURL, TransferMode transferMode)
        {
            BasicHttpBinding binding = new BasicHttpBinding(sURL.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                TransferMode = transferMode,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            return binding;
        }

        public static SelravelClient GetWebService(string sURLCoursePage, string sURLWService, bool bUseLocalWebService)
        {
            string sURL = GetServiceURL(sURLCoursePage, sURLWService, bUseLocalWebService, sWebServicePage);
            return new SelravelClient(GetBinding(sURL, TransferMode.Buffered), new EndpointAddress(sURL));
        }

        public static void CloseWebService(SelravelClient ws)
        {
            CloseClient(ws);
        }

        public static SelravelfuClient GetUploadService(string sURLCoursePage, string sURLWService, bool bUseLocalWebService)
        {
            string sURL = GetServiceURL(sURLCoursePage, sURLWService, bUseLocalWebService, sUploadServicePage);
            return new SelravelfuClient(GetBinding(sURL, TransferMode.Streamed), new EndpointAddress(sURL));
        }

        public static void CloseUploadService(SelravelfuClient ws)
        {
            CloseClient(ws);
        }

        /// <summary>
        /// Closes a service client; one whose channel has faulted can only be aborted.
        /// </summary>
        private static void CloseClient(ICommunicationObject ws)
        {
            try
            {
                ws.Close();
            }
            catch (Exception)
            {
                ws.Abort();
            }
        }
        #endregion

        #region Start link and web pages
        /// <summary>
        /// Splits "lmso://Command?key=value&amp;key=value" into the command (without the slash a
        /// browser may add) and its decoded values.
        /// </summary>
        public static Dictionary<string, string> DecodeArguments(string sArgument, ref string sCommand)
        {
            Dictionary<string, string> Values = new Dictionary<string, string>();
            string sLink = sArgument.Trim();
            int iScheme = sLink.IndexOf("://", StringComparison.Ordinal);
            if (iScheme > -1)
                sLink = sLink.Substring(iScheme + 3);

            int iQuery = sLink.IndexOf('?');
            sCommand = (iQuery > -1 ? sLink.Substring(0, iQuery) : sLink).Trim('/');
            if (iQuery > -1)
            {
                foreach (string sPair in sLink.Substring(iQuery + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int iEqual = sPair.IndexOf('=');
                    string sKey = WebUtility.UrlDecode(iEqual > -1 ? sPair.Substring(0, iEqual) : sPair);
                    Values[sKey] = iEqual > -1 ? WebUtility.UrlDecode(sPair.Substring(iEqual + 1)) : "";
                }
            }
            return Values;
        }

        private static string GetHomeFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sSelravelDirectoryName, sHomeFileName);
        }

        /// <summary>
        /// Keeps the server's address in an Internet shortcut, which OpenHomeFile opens when the
        /// app is started without a link.
        /// </summary>
        public static void SaveURLProperty(string sURL)
        {
            try
            {
                string sFile = GetHomeFilePath();
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                File.WriteAllText(sFile, string.Format("[InternetShortcut]\r\nURL={0}\r\n", sURL));
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                    log.Error("Failed in SaveURLProperty", ex);
            }
        }

        /// <summary>
        /// Opens the saved server page in the browser; false when none was saved yet.
        /// </summary>
        public static bool OpenHomeFile()
        {
            string sFile = GetHomeFilePath();
            if (!File.Exists(sFile))
                return false;
            Process.Start(sFile);
            return true;
        }

        /// <summary>
        /// The last code is kept only under a debugger, where the next start offers it again.
        /// </summary>
        public static void DeleteLastCode()
        {
            if (!Debugger.IsAttached && !string.IsNullOrEmpty(Settings.Default.LastAccesCode))
            {
                Settings.Default.LastAccesCode = "";
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Asks the web service for an access code and opens the course with it.
        /// </summary>
        public static void CreateAccessCode(ExamData Data)
        {
            SelravelClient ws = GetWebService(Data.sURLCoursePage, Data.sURLWService, Data.bUseLocalWebService);
            string sCode = ws.AddAccess(Data.s, Data.idActivation);
            CloseWebService(ws);
            OpenWebPage(Data, sCode, true);
        }

        /// <summary>
        /// An access code opens the login page as the results page does (p4 is the code); else
        /// the course page is opened again for the session s.
        /// </summary>
        public static void OpenWebPage(ExamData Data, string sValue, bool bAccessCode)
        {
            string sURL;
            if (bAccessCode)
                sURL = string.Format("{0}?p1={1}&p2={2}&p3={3}&p4={4}", Data.sURLCoursePage, Data.idActivation, Data.idVersion, Data.idCourse, Uri.EscapeDataString(sValue ?? "")).Replace(sAccessUrl, "Login.aspx");
            else
                sURL = string.Format("{0}?s={1}", Data.sURLCoursePage, Uri.EscapeDataString(sValue ?? ""));
            Process.Start(sURL);
        }
        #endregion

        #region Cultures and Office
        private static CultureInfo GetCulture(byte idLanguage)
        {
            switch ((LMSOEnumLanguages)idLanguage)
            {
                case LMSOEnumLanguages.Spanish:
                    return new CultureInfo("es-ES");
                case LMSOEnumLanguages.Vietnamese:
                    return new CultureInfo("vi-VN");
                default:
                    return new CultureInfo("en-US");
            }
        }

        /// <summary>
        /// Sets the culture of the calling thread from the course language.
        /// </summary>
        public static void InitializeCultures(byte idLanguage)
        {
            CultureInfo culture = GetCulture(idLanguage);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        public static void CloseOfficeApp(bool bThrowExceptionIfError)
        {
            if (SysGlobal.OficeApp != null && !SysGlobal.OficeApp.bApplicationClosed)
            {
                // The before-close handlers of the application classes cancel a close unless this flag is up.
                SysGlobal.OficeApp.bCloseAllDocuments = true;
                SysGlobal.OficeApp.LMSO_Close(bThrowExceptionIfError);
            }
        }
        #endregion

        #region Web browser
        /// <summary>
        /// Sets Silent on the browser's COM object, which hides the script error dialogs.
        /// </summary>
        public static void WBHideScriptErrors(WebBrowser wb, bool bHide)
        {
            FieldInfo fiComWebBrowser = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fiComWebBrowser == null)
                return;
            object objComWebBrowser = fiComWebBrowser.GetValue(wb);
            if (objComWebBrowser == null)
            {
                // The COM object exists once the control is loaded.
                wb.Loaded += (sender, e) => WBHideScriptErrors(wb, bHide);
                return;
            }
            objComWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, objComWebBrowser, new object[] { bHide });
        }

        /// <summary>
        /// Turns off the page's context menu and the keys for developer tools, printing, a new
        /// window and search.
        /// </summary>
        public static void WBDisableOptionsWebBrowser(dynamic doc)
        {
            doc.parentWindow.execScript("document.oncontextmenu = function(){ return false; }; document.onkeydown = function(){ var e = window.event; if (e.keyCode == 123 || (e.ctrlKey && (e.keyCode == 70 || e.keyCode == 78 || e.keyCode == 80))) { e.keyCode = 0; e.returnValue = false; return false; } };", "JavaScript");
        }

        public static string GetSelectedTextFromWebBrowser(WebBrowser wb)
        {
            dynamic doc = wb.Document;
            if (doc == null)
                return "";
            dynamic range = doc.selection.createRange();
            return (string)range.text;
        }

        /// <summary>
        /// The script functions that the question page and the buttons of WinExercises call.
        /// </summary>
        public static string GetJSFunctions(string sFunction)
        {
            switch (sFunction)
            {
                case "ShowImg":
                    return "function ShowImg(img){ window.external.ShowImage(img.src); }";
                case "DecreaseFontSize":
                    return "function DecreaseFontSize(){ var s = parseFloat($('body').css('font-size')) - 1; if (s >= 8) { $('*').css('font-size', s + 'px'); } }";
                case "IncreaseFontSize":
                    return "function IncreaseFontSize(){ var s = parseFloat($('body').css('font-size')) + 1; if (s <= 30) { $('*').css('font-size', s + 'px'); } }";
                case "GetFontSize":
                    return "function GetFontSize(){ return $('body').css('font-size'); }";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Relative image addresses are made absolute on the course server; with bShowImage a
        /// click on an image shows it enlarged.
        /// </summary>
        public static string ChangeImagePaths(string sURLCoursePage, string sHTML, bool bShowImage)
        {
            if (string.IsNullOrEmpty(sHTML))
                return sHTML;
            string sServer = sURLCoursePage.Replace(sAccessUrl, "");
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(sHTML);
            var images = doc.DocumentNode.SelectNodes("//img[@src]");
            if (images != null)
            {
                foreach (var img in images)
                {
                    string sSrc = img.GetAttributeValue("src", "");
                    if (!sSrc.StartsWith("http", StringComparison.OrdinalIgnoreCase) && !sSrc.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
                        img.SetAttributeValue("src", sServer + sSrc.TrimStart('/'));
                    if (bShowImage)
                    {
                        img.SetAttributeValue("class", "pic");
                        img.SetAttributeValue("onclick", "ShowImg(this)");
                    }
                }
            }
            return doc.DocumentNode.OuterHtml;
        }
        #endregion

        #region Folders
        public static string GetTemplatesFilesDirectoryName(LMSOEnumLanguages Language)
        {
            return Selravel.ResourceManager.GetString("ExercisesDirStarterFiles", GetCulture((byte)Language));
        }

        public static string GetMyProjectsDirectoryName(LMSOEnumLanguages Language)
        {
            return Selravel.ResourceManager.GetString("ExercisesDirMyProjects", GetCulture((byte)Language));
        }

        public static string GetResourcesFilesDirectoryName(LMSOEnumLanguages Language)
        {
            return Selravel.ResourceManager.GetString("ExercisesDirResourcesFiles", GetCulture((byte)Language));
        }

        /// <summary>
        /// The learner's working folder with its starter, projects and resources folders, made if
        /// missing. The user setting comes first; the system setting, shared by every user of the
        /// computer, gets a folder per learner; else Documents\Selravel, which is also returned
        /// in sUserDocumentsPath.
        /// </summary>
        public static string CreateAppPersonalDirectory(ref string sUserDocumentsPath, ref string sMyTemplatesFilesPath, ref string sMyProjectsFilesPath, ref string sMyResourcesFilesPath, LMSOEnumLanguages Language, string sUserName, long idPerson, bool bCanDebug)
        {
            sUserDocumentsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), sSelravelDirectoryName);
            string sAppPersonalDirectory = sUserDocumentsPath;
            if (!string.IsNullOrWhiteSpace(Settings.Default.WorkingDirectory))
                sAppPersonalDirectory = Settings.Default.WorkingDirectory;
            else if (!string.IsNullOrWhiteSpace(SysGlobal.LocaSetting?.WorkingDirectory))
                sAppPersonalDirectory = Path.Combine(SysGlobal.LocaSetting.WorkingDirectory, ClearTextForFileName(string.Format("{0} - {1}", sUserName, idPerson)));

            try
            {
                sMyTemplatesFilesPath = Directory.CreateDirectory(Path.Combine(sAppPersonalDirectory, GetTemplatesFilesDirectoryName(Language))).FullName;
                sMyProjectsFilesPath = Directory.CreateDirectory(Path.Combine(sAppPersonalDirectory, GetMyProjectsDirectoryName(Language))).FullName;
                sMyResourcesFilesPath = Directory.CreateDirectory(Path.Combine(sAppPersonalDirectory, GetResourcesFilesDirectoryName(Language))).FullName;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0} {1}: {2}", Selravel.SysToolsErrorWorkingDirectory, sAppPersonalDirectory, ex.Message));
            }
            if (bCanDebug && log.IsInfoEnabled)
                log.Info(string.Format("Working directory: {0}", sAppPersonalDirectory));
            return sAppPersonalDirectory;
        }

        /// <summary>
        /// The installed starter and resource files of an Office version, under the app's own
        /// folder, where the local service also stores the files it fetches:
        /// Office16\StarterFiles\English\WordCore and Office16\ResourceFiles\English\WordCore.
        /// </summary>
        public static void GetAppDataDirectoriesPath(ref string sResourceFilesPath, ref string sTemplatesFilesPath, OfficeVersionsApplication Version, LMSOEnumLanguages Language, string sOfficeVersion)
        {
            string sDataPath = AppDomain.CurrentDomain.BaseDirectory;
            string sOfficeFolder = "Office" + sOfficeVersion.Replace(".0", "");
            string sAppFolder = LMSOffice.LMSOSysTools.GetStarterFilesFolderAppPath(Version, Language);
            sTemplatesFilesPath = Path.Combine(sDataPath, sOfficeFolder, "StarterFiles", sAppFolder);
            sResourceFilesPath = Path.Combine(sDataPath, sOfficeFolder, "ResourceFiles", sAppFolder);
        }
        #endregion

        #region Files
        public static bool IsDirectory(string sPath)
        {
            return (File.GetAttributes(sPath) & FileAttributes.Directory) == FileAttributes.Directory;
        }

        /// <summary>
        /// True while another program holds the file open; a missing file is not locked.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            file.Refresh();
            if (!file.Exists)
                return false;
            try
            {
                using (file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True once the file is free (or missing); while it is locked the learner is asked to
        /// close it, and declining (or bAskUser false) gives false.
        /// </summary>
        public static bool ContinueIsFileLocked(string sFilePath, bool bAskUser)
        {
            FileInfo file = new FileInfo(sFilePath);
            while (IsFileLocked(file))
            {
                if (!bAskUser || ShowMesg(MessageTypes.Question, string.Format("{0} {1} {2}{3}{4}", Selravel.SysToolsFileLocked1, file.Name, Selravel.SysToolsFileLocked2, Environment.NewLine, Selravel.SysToolsFileLocked3)) != MessageBoxResult.Yes)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// As ContinueIsFileLocked, for the files of a progress that is being saved.
        /// </summary>
        public static bool ContinueIsFileLockedV2(string sFilePath)
        {
            FileInfo file = new FileInfo(sFilePath);
            while (IsFileLocked(file))
            {
                if (ShowMesg(MessageTypes.Question, string.Format("{0} {1} {2}{3}{4}", Selravel.MsgLockFile1, file.Name, Selravel.MsgLockFile2, Environment.NewLine, Selravel.MsgLockFile3)) != MessageBoxResult.Yes)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Copies over an earlier copy; the copy is left writable.
        /// </summary>
        public static void CopyFile(string sFileSource, string sFileTarget)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sFileTarget));
            File.Copy(sFileSource, sFileTarget, true);
            File.SetAttributes(sFileTarget, FileAttributes.Normal);
        }

        public static string ClearTextForFileName(string sText)
        {
            return string.Concat(sText.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// The value as text, or null when the key or the value is missing.
        /// </summary>
        public static string GetValueFromRegistry(RegistryKey key, string sValueName)
        {
            if (key == null)
                return null;
            using (key)
            {
                return key.GetValue(sValueName)?.ToString();
            }
        }

        /// <summary>
        /// "shown1=value1|shown2=value2" as shown text to value; an option without "=" is both.
        /// </summary>
        public static Dictionary<string, string> ConvertStringToDictionary(string sText)
        {
            Dictionary<string, string> Values = new Dictionary<string, string>();
            foreach (string sOption in (sText ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iEqual = sOption.IndexOf('=');
                Values[iEqual > -1 ? sOption.Substring(0, iEqual) : sOption] = iEqual > -1 ? sOption.Substring(iEqual + 1) : sOption;
            }
            return Values;
        }

        /// <summary>
        /// "1 hour 5 minutes 3 seconds"; hours and minutes only when there are any.
        /// </summary>
        public static string ConvertTimeSpanToString(TimeSpan tTime)
        {
            List<string> Parts = new List<string>();
            int iHours = (int)tTime.TotalHours;
            if (iHours > 0)
                Parts.Add(string.Format("{0} {1}", iHours, iHours == 1 ? Selravel.ExcercisesHour : Selravel.ExcercisesHours));
            if (iHours > 0 || tTime.Minutes > 0)
                Parts.Add(string.Format("{0} {1}", tTime.Minutes, tTime.Minutes == 1 ? Selravel.ExcercisesMinute : Selravel.ExcercisesMinutes));
            Parts.Add(string.Format("{0} {1}", tTime.Seconds, tTime.Seconds == 1 ? Selravel.ExcercisesSecond : Selravel.ExcercisesSeconds));
            return string.Join(" ", Parts);
        }

        public static string GetSizeString(long lBytes)
        {
            string[] Units = { "B", "KB", "MB", "GB" };
            double dSize = lBytes;
            int iUnit = 0;
            while (dSize >= 1024 && iUnit < Units.Length - 1)
            {
                dSize /= 1024;
                iUnit++;
            }
            return string.Format("{0:0.##} {1}", dSize, Units[iUnit]);
        }
        #endregion
    }
}
