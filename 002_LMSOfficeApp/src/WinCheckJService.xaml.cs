/*
 * Shows a dialog with two messages and a link to a PDF guide whose address is built from Data.
 * Window_Loaded fills the header, colors, labels and message, so Data must be set before the
 * window is shown. The only wired button sets LoadProgress to false and closes. GetJServiceVersion
 * is a static helper that asks the local service for its version and maps failures the same way as
 * the requests in WinCheckCompatibility.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using LMSOfficeApp.Code;
using static LMSOfficeApp.Code.SysTools;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinCheckJService.xaml
    /// </summary>
    public partial class WinCheckJService : Window
    {
        public Code.ExamData Data { get; set; }

        public bool? LoadProgress { get; set; }

        public WinCheckJService()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window stays on top except while a debugger is attached, so it cannot hide
                // the debugger.
                this.Topmost = !System.Diagnostics.Debugger.IsAttached;
                // Unlike the compatibility window, idVersion alone chooses the application here.
                LMSOEnums.OfficeApplications application = LMSOffice.LMSOSysTools.GetOfficeApp(Data.idVersion);
                LMSOEnums.OfficeVersionsApplication oOfficeVersionsApplication = (LMSOEnums.OfficeVersionsApplication)Data.idVersion;
                Uri resourceLocater = new Uri(string.Format("pack://application:,,,/Images/App_{0}.png", Data.idVersion), System.UriKind.Absolute);
                Img_App.Source = new System.Windows.Media.Imaging.BitmapImage(resourceLocater);
                SysTools.ChangeHeaderColor(application, grH1, cvH2, cvH3, borderMain);
                lblApp.Content = SysTools.GetApplicationName(oOfficeVersionsApplication);
                grMain.Background = cvH3.Background;

                string version = SysTools.GetCurrentVersion();
                lblVersion.Content = string.Format("Selravel {0}", version);
                lblUserName.Content = Data.sUserName;
                SysTools.ApplyButtonStyles((LMSOEnums.OfficeApplications)Data.idApplication, new List<System.Windows.Controls.Button> { btnContinue1 });

                // The link is placed between these two runs, and text2 starts with a blank line to
                // set it apart.
                Run text1 = new Run(Properties.Selravel.WinJServiceText1);

                Run text2 = new Run(Environment.NewLine + Environment.NewLine + Properties.Selravel.WinJServiceText2);

                // Builds the guide address from the course page address without
                // "/StudentCourse.aspx", giving one PDF per activation language, e.g.
                // SelravelService_2.pdf.
                var aPerNow = new Hyperlink()
                {
                    NavigateUri = new Uri($"{Data.sURLCoursePage.Replace("/StudentCourse.aspx", "")}/App_Themes/Default/Documents/SelravelService_{Data.idLanguageActivation}.pdf")
                };
                aPerNow.Inlines.Add(Properties.Selravel.WinJServiceLink);
                aPerNow.RequestNavigate += HyperLink_RequestNavigate;

                lblMesg.Inlines.Clear();
                lblMesg.Inlines.Add(text1);
                lblMesg.Inlines.Add(aPerNow);
                lblMesg.Inlines.Add(text2);
            }
            catch (Exception oEx)
            {
                ShowMesg(MessageTypes.Error, oEx.Message);
            }
        }

        private void HyperLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                // Opens the guide with the system's default handler; any failure is ignored.
                Process.Start(e.Uri.ToString());
            }
            catch (Exception)
            {

            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                    this.DragMove();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Toggles only btnContinue1; neither this nor Enable is called within this window.
        /// </summary>
        public void Disable()
        {
            btnContinue1.IsEnabled = false;
        }

        public void Enable()
        {
            btnContinue1.IsEnabled = true;
        }

        private void btnContinue1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tells the caller the user closed the dialog through the button.
                LoadProgress = false;
                Close();
            }
            catch (Exception oEx)
            {
                ShowMesg(MessageTypes.Error, oEx.Message);
            }
        }

        private void btnContinue2_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The reply has two layers: the outer ManageInstallationResult string is a ManageResult,
        /// and when Successfully is true its Result is parsed again to read "Version". An
        /// unsuccessful result throws with its Message. That exception reaches the catch below with
        /// no inner exception, so it is rethrown unless its HResult matches.
        /// </summary>
        public static string GetJServiceVersion()
        {
            string result = null;
            try
            {
                Code.ManageRequest oManageRequest = new Code.ManageRequest("http://localhost:8486");
                LMSOfficeManage.ManageResult oResult = Newtonsoft.Json.JsonConvert.DeserializeObject<LMSOfficeManage.ManageResult>((string)Newtonsoft.Json.Linq.JObject.Parse(oManageRequest.MakeRequest(@"JService/ManageInstallation", "{\"command\":\"GetJServiceVersion\",\"parameters\":[]}"))["ManageInstallationResult"]);
                if (oResult.Successfully)
                    return (string)Newtonsoft.Json.Linq.JObject.Parse(oResult.Result)["Version"];
                else
                {
                    throw new Exception(oResult.Message);
                }
            }
            catch (Exception ex)
            {
                // A refused connection gives null, the listed HResult gives "NotAllowed", and any
                // other error is rethrown.
                SocketException se = ex.InnerException as SocketException;
                if (se != null && se.ErrorCode == 10061) //Connection refused
                {
                    return null;
                }
                else if (ex.HResult == -2146233079)
                {
                    return "NotAllowed";
                }
                else
                {
                    throw ex;
                }
            }
        }
    }
}
