/*
 * Shows a dialog that warns about an incompatible office installation and can switch its update
 * channel through a local management service. On load the window fills its header, button styles
 * and first message from Data, prepares a two-second DispatcherTimer and closes matching browser
 * tabs. The second button calls ChangeUpdateChannel and, unless it gets null or "NotAllowed",
 * starts the timer. Each Timer_Tick reads GetOfficeUpdateStatus and then updates the progress
 * label, swaps in the failure message, or reports the result and closes. Data must be set before
 * the window is shown, because Window_Loaded and ChangeUpdateChannel read it.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using LMSOfficeApp.Code;
using static LMSOfficeApp.Code.SysTools;
using Clipboard = System.Windows.Clipboard;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinCheckCompatibility.xaml
    /// </summary>
    public partial class WinCheckCompatibility : Window
    {
        /// <summary>
        /// Used only by Timer_Tick, which logs polling errors here instead of showing them.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(WinCheckCompatibility));

        /// <summary>
        /// Created in Window_Loaded but started only by btnContinue2_Click, and stopped when a poll
        /// reaches a final state.
        /// </summary>
        private DispatcherTimer Timer { get; set; }
        public Code.ExamData Data { get; set; }
        public DateTime UpdateStartTime { get; set; }

        /// <summary>
        /// Holds the address of the link currently shown, so MenuItem_Click can copy it. SetMessage
        /// overwrites it, and being static it is shared by every instance.
        /// </summary>
        public static string LinkAddress { get; set; }

        /// <summary>
        /// Stays null unless btnContinue1 sets it to false before closing.
        /// </summary>
        public bool? LoadProgress { get; set; }
        /// <summary>
        /// Checked in Window_Closed to decide whether to reopen the web page.
        /// </summary>
        public bool LoadedFromWebApp { get; set; } = false;

        public WinCheckCompatibility()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // When idVersion is 0, idApplication picks the application used for the header
                // colors, but the image and name below still use idVersion.
                LMSOEnums.OfficeApplications application = LMSOffice.LMSOSysTools.GetOfficeApp(Data.idVersion == 0 ? Data.idApplication : Data.idVersion);
                LMSOEnums.OfficeVersionsApplication oOfficeVersionsApplication = (LMSOEnums.OfficeVersionsApplication)Data.idVersion;
                // The image resource is named after idVersion, e.g. idVersion 5 gives App_5.png.
                Uri resourceLocater = new Uri(string.Format("pack://application:,,,/Images/App_{0}.png", Data.idVersion), System.UriKind.Absolute);
                Img_App.Source = new System.Windows.Media.Imaging.BitmapImage(resourceLocater);
                SysTools.ChangeHeaderColor(application, grH1, cvH2, cvH3, borderMain);
                lblApp.Content = SysTools.GetApplicationName(oOfficeVersionsApplication);
                // Runs after ChangeHeaderColor so the body takes the background just set on cvH3.
                grMain.Background = cvH3.Background;

                string version = SysTools.GetCurrentVersion();
                lblVersion.Content = string.Format("Selravel {0}", version);
                lblUserName.Content = Data.sUserName;
                SysTools.ApplyButtonStyles((LMSOEnums.OfficeApplications)Data.idApplication, new List<System.Windows.Controls.Button> { btnContinue1 });
                // The second button gets the alternate style selected by false and "2".
                SysTools.ApplyButtonStyles((LMSOEnums.OfficeApplications)Data.idApplication, new List<System.Windows.Controls.Button> { btnContinue2 }, false, "2");
                SetMessage(true);
                // Only configured here; polling begins when btnContinue2_Click starts the timer.
                Timer = new DispatcherTimer();
                Timer.Interval = TimeSpan.FromSeconds(2);
                Timer.Tick += Timer_Tick;
                Activate();
                // Closes browser tabs titled "Selravel Application Checker" that led here, then
                // brings this window back to the front.
                CloseBrowserWindow();
            }
            catch (Exception oEx)
            {
                ShowMesg(MessageTypes.Error, oEx.Message);
            }
        }

        /// <summary>
        /// true builds the first text with a link to the requirements article; false switches to
        /// the failure state with a new title, a link to the update channel article, a hidden
        /// second button and a visible checkbox. Each branch clears lblMesg first, so repeated
        /// calls replace the text rather than append to it.
        /// </summary>
        private void SetMessage(bool initialMessage)
        {
            if (initialMessage)
            {
                Run text = new Run(Properties.Selravel.OfficeCompatibilityText1);
                LinkAddress = "https://support.example/solutions/articles/technical-requirements";

                var aPerNow = new Hyperlink()
                {
                    NavigateUri = new Uri(LinkAddress)
                };
                aPerNow.Inlines.Add(Properties.Selravel.OfficeCompatibilityLink);
                // A Hyperlink inside a plain Window does not open its target by itself, so the
                // handler starts it.
                aPerNow.RequestNavigate += HyperLink_RequestNavigate;

                Run text2 = new Run(Properties.Selravel.OfficeCompatibilityText2 + Environment.NewLine + Environment.NewLine);
                Run text3 = new Run(Properties.Selravel.OfficeCompatibilityText3);

                lblMesg.Inlines.Clear();
                lblMesg.Inlines.Add(text);
                lblMesg.Inlines.Add(aPerNow);
                lblMesg.Inlines.Add(text2);
                lblMesg.Inlines.Add(text3);
            }
            else
            {
                lblTitle.Content = Properties.Selravel.OfficeCompatibilitySomethingHappened;
                btnContinue2.Content = Properties.Selravel.OfficeCompatibilityContinueExercise;

                Run text = new Run(Properties.Selravel.OfficeCompatibilityIncorrectMessage + Environment.NewLine + Environment.NewLine);
                LinkAddress = "https://support.example/solutions/articles/changing-office-update-channel";

                var aPerNow = new Hyperlink()
                {
                    NavigateUri = new Uri(LinkAddress)
                };
                aPerNow.Inlines.Add(new Bold(new Run(Properties.Selravel.OfficeCompatibilityLink2)));
                aPerNow.RequestNavigate += HyperLink_RequestNavigate;

                lblMesg.Inlines.Clear();
                lblMesg.Inlines.Add(text);
                lblMesg.Inlines.Add(aPerNow);

                // After a failure the retry button is hidden, leaving the first button and the
                // checkbox.
                btnContinue2.Visibility = Visibility.Collapsed;
                chkNotShowAgain.Visibility = Visibility.Visible;
                btnContinue2.Content = Properties.Selravel.OfficeCompatibilityContinueExercise;
            }
        }

        /// <summary>
        /// The reply is parsed twice: first as a ManageResult, then its Result string as
        /// OfficeUpdateStatusInfo. Each tick ends in one of three outcomes: no update needed, a
        /// failed or cancelled task, or a progress step.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A null or "NotAllowed" reply cannot be parsed; the exception goes to the catch
                // below and the timer keeps running.
                var managerResult = Newtonsoft.Json.JsonConvert.DeserializeObject<LMSOfficeManage.ManageResult>(GetOfficeUpdateStatus());
                var updateInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<LMSOfficeManage.OfficeUpdateStatusInfo>(managerResult.Result);

                // No update needed: all three condition fields are empty, detection reports
                // completed, and download, apply and finalize have no task state.
                if (string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Applied)
                    && string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Updateapply)
                    && string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Updatedownload)
                    && "TASKSTATE_COMPLETED".Equals(updateInfo.TaskState_UpdateDetection, System.StringComparison.OrdinalIgnoreCase)
                    && string.IsNullOrWhiteSpace(updateInfo.TaskState_UpdateDownload)
                    && string.IsNullOrWhiteSpace(updateInfo.TaskState_UpdateApply)
                    && string.IsNullOrWhiteSpace(updateInfo.TaskState_UpdateFinalize))
                {
                    Timer.Stop();
                    ShowMesg(MessageTypes.Information, Properties.Selravel.OfficeCompatibilityNoUpdate);
                    Close();
                }

                else if (CancelUpdate(updateInfo.TaskState_UpdateDetection)
                      || CancelUpdate(updateInfo.TaskState_UpdateDownload)
                      || CancelUpdate(updateInfo.TaskState_UpdateApply)
                      || CancelUpdate(updateInfo.TaskState_UpdateFinalize))
                {
                    // Any task state containing failed or cancelled shows the failure text,
                    // re-enables the buttons and ends polling.
                    SetMessage(false);
                    Enable();
                    Timer.Stop();
                }

                else
                {
                    // The conditions are compared with the exact, case-sensitive strings "True"
                    // and "False". For example, Updateapply "False" with Updatedownload "True"
                    // selects the downloading text. Combinations matched by no branch leave the
                    // label as it was, and the next tick checks again.
                    if (string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Applied)
                    && string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Updateapply)
                    && string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Updatedownload))
                    {
                        lblProgress.Content = Properties.Selravel.OfficeCompatibilityCheckingforUpdates;
                    }
                    else if (string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Applied)
                        && updateInfo.UpdateCondition_Updateapply == "False"
                        && updateInfo.UpdateCondition_Updatedownload == "True")
                    {
                        lblProgress.Content = Properties.Selravel.OfficeCompatibilityDownloadingUpdates;
                    }
                    else if (string.IsNullOrWhiteSpace(updateInfo.UpdateCondition_Applied)
                        && updateInfo.UpdateCondition_Updateapply == "True"
                        && updateInfo.UpdateCondition_Updatedownload == "True")
                    {
                        lblProgress.Content = Properties.Selravel.OfficeCompatibilityApplyingUpdates;
                    }
                    else if (updateInfo.UpdateCondition_Applied == "True"
                    && updateInfo.UpdateCondition_Updateapply == "True"
                    && updateInfo.UpdateCondition_Updatedownload == "True")
                    {
                        // All three conditions "True" counts as success: polling stops, the user
                        // is told, and the window closes.
                        Timer.Stop();
                        ShowMesg(MessageTypes.Information, Properties.Selravel.OfficeCompatibilitySuccess);
                        Close();
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the timer is not stopped, so the next tick tries again.
                if (log.IsErrorEnabled) log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns true when the value contains TASKSTATE_FAILED or TASKSTATE_CANCELLED anywhere,
        /// ignoring case; e.g. "taskstate_failed" gives true, while null, empty or whitespace gives
        /// false.
        /// </summary>
        private bool CancelUpdate(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            if (value.IndexOf("TASKSTATE_FAILED", StringComparison.OrdinalIgnoreCase) > -1
                  || value.IndexOf("TASKSTATE_CANCELLED", StringComparison.OrdinalIgnoreCase) > -1)
            {
                return true;
            }

            return false;

        }
        private void HyperLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                // Opens the address with the system's default handler and marks the event handled.
                Process.Start(e.Uri.ToString());
                e.Handled = true;
            }
            catch (Exception)
            {

            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove lets the user move the window by pressing the left button anywhere on
                // it.
                if (e.ChangedButton == MouseButton.Left)
                    this.DragMove();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Locks both buttons and shows the progress panel while the channel change and polling
        /// run; Enable reverses all three changes.
        /// </summary>
        public void Disable()
        {
            btnContinue1.IsEnabled = false;
            btnContinue2.IsEnabled = false;
            spProgress.Visibility = Visibility.Visible;
        }

        public void Enable()
        {
            btnContinue1.IsEnabled = true;
            btnContinue2.IsEnabled = true;
            spProgress.Visibility = Visibility.Collapsed;
        }

        private void btnContinue1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tells the caller the user left through the first button.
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
            try
            {
                // Disabled first so a second click cannot start another channel change while this
                // one runs.
                Disable();
                string channelResult = ChangeUpdateChannel();
                // When ChangeUpdateChannel returns null or "NotAllowed", the failure text is shown
                // and polling does not start.
                if (channelResult == null || channelResult == "NotAllowed")
                {
                    SetMessage(false);
                    Enable();
                    return;
                }
                // The buttons stay disabled until Timer_Tick hits a failure state or the window
                // closes.
                Timer.Start();
            }
            catch (Exception ex)
            {
                // Re-enabled so the user can retry or close after an unexpected error.
                Enable();
                ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Sends the GetOfficeVersion command to the local service and returns the raw
        /// ManageInstallationResult string. Failures are mapped as in the two methods below: a
        /// refused connection gives null, one HResult gives "NotAllowed", and anything else is
        /// rethrown.
        /// </summary>
        public static string GetOfficeInfo()
        {
            string result = null;
            try
            {
                Code.ManageRequest oManageRequest = new Code.ManageRequest("http://localhost:8486");
                result = (string)Newtonsoft.Json.Linq.JObject.Parse(oManageRequest.MakeRequest(@"JService/ManageInstallation", "{\"command\":\"GetOfficeVersion\",\"parameters\":[]}"))["ManageInstallationResult"];
            }
            catch (Exception ex)
            {
                // The socket error arrives wrapped, so the inner exception is checked.
                SocketException se = ex.InnerException as SocketException;
                if (se != null && se.ErrorCode == 10061) //Connection refused
                {
                    return null;
                }
                else if (ex.HResult == -2146233079)
                {
                    // This HResult is read from the caught exception itself, not from the inner
                    // one.
                    return "NotAllowed";
                }
                else
                {
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the raw JSON string that Timer_Tick parses, or null or "NotAllowed" under the
        /// same failure mapping as GetOfficeInfo.
        /// </summary>
        public static string GetOfficeUpdateStatus()
        {
            string result = null;
            try
            {
                Code.ManageRequest oManageRequest = new Code.ManageRequest("http://localhost:8486");
                result = (string)Newtonsoft.Json.Linq.JObject.Parse(oManageRequest.MakeRequest(@"JService/ManageInstallation", "{\"command\":\"GetOfficeUpdateStatus\",\"parameters\":[]}"))["ManageInstallationResult"];
            }
            catch (Exception ex)
            {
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
            return result;
        }

        /// <summary>
        /// Sends Data.sChannelUpdate and Data.sOfficeVersion as Channel and Version key/value
        /// parameters. Both are escaped with JavaScriptStringEncode so quotes or backslashes in
        /// them keep the hand-built JSON valid; a value containing " is sent as \".
        /// btnContinue2_Click checks the result only for null and "NotAllowed".
        /// </summary>
        public string ChangeUpdateChannel()
        {
            string result = null;
            try
            {
                Code.ManageRequest oManageRequest = new Code.ManageRequest("http://localhost:8486");
                result = (string)Newtonsoft.Json.Linq.JObject.Parse(oManageRequest.MakeRequest(@"JService/ManageInstallation", "{\"command\":\"ChangeUpdateChannel\",\"parameters\":[{\"Key\": \"Channel\", \"Value\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(Data.sChannelUpdate) + "\"}, {\"Key\": \"Version\", \"Value\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(Data.sOfficeVersion) + "\"}]}"))["ManageInstallationResult"];
            }
            catch (Exception ex)
            {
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
            return result;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies whichever link SetMessage set last.
                System.Windows.Clipboard.SetText(LinkAddress);
            }
            catch (Exception) { }
        }

        private void chkNotShowAgain_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saved at once so the choice persists in user settings.
                Properties.Settings.Default.OfficeCompatibilityNotShowAgain = chkNotShowAgain.IsChecked.Value;
                Properties.Settings.Default.Save();
            }
            catch (Exception) { }
        }

        public void HideCheckNotShowAgain()
        {
            // SetMessage(false) makes the checkbox visible again, so a later failure undoes this.
            chkNotShowAgain.Visibility = Visibility.Collapsed;
        }

        public void HideLogo()
        {
            // Hidden keeps the space these elements take up in the layout, and the first button is
            // relabelled for closing.
            lblApp.Visibility = Visibility.Hidden;
            Img_App.Visibility = Visibility.Hidden;
            btnContinue1.Content = Properties.Selravel.OfficeCompatibilityClose;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                if (LoadedFromWebApp == true)
                {
                    // Reopens the web page from Data, passing Data.s, only when the window was
                    // opened from the web app.
                    SysTools.OpenWebPage(Data, Data.s, false);
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Lists open windows and keeps those whose title contains the checker text. Each one is
        /// brought to the foreground before Ctrl+W is sent, because SendKeys types into whichever
        /// window has focus.
        /// </summary>
        private void CloseBrowserWindow()
        {
            try
            {
                var windowsKeyList = InspectWindows.GetOpenWindows()
                                                   .Where(x => x.Value.IndexOf("Selravel Application Checker", StringComparison.OrdinalIgnoreCase) > -1)
                                                   .ToDictionary(key => key.Key, value => value.Value);

                foreach (KeyValuePair<IntPtr, string> item in windowsKeyList)
                {
                    // Zero handles are skipped, since there is no window to focus.
                    if (item.Key.ToInt32() != 0)
                    {
                        InspectWindows.SetForegroundWin(item.Key);
                        System.Windows.Forms.SendKeys.SendWait("^w");
                    }

                }
                this.Activate();
            }
            catch (Exception) { }
        }
    }
}
