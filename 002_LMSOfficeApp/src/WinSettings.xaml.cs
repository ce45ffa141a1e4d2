/*
 * A WPF settings window that lets the user choose two working directories, validate them, and save
 * or reset them. It can also restore an Outlook profile through an external console utility and
 * run an Office compatibility check. The user directory is stored in Properties.Settings and the
 * system directory in the shared SysGlobal.LocaSetting object. Window_Loaded styles the window
 * from Data.idApplication, fills both text boxes and can then select the user tab for a OneDrive
 * path. Saving sends each path through ValidateDirectory, CheckDirectory and IsDirectoryWritable,
 * and stores values only if both paths pass.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Diagnostics;

using F = System.Windows.Forms;
using LMSOEnums;
using LMSOfficeManage;
using System.Web;
using LMSOffice;


namespace LMSOfficeApp
{
    /// <summary>
    /// Lógica de interacción para WinSettings.xaml
    /// </summary>
    public partial class WinSettings : Window
    {
        #region variables:
        /// <summary>
        /// Must be set before the window loads, because Window_Loaded casts Data.idApplication for
        /// styling; a null Data throws there and is reported by the catch. It is also handed to the
        /// compatibility window.
        /// </summary>
        public Code.ExamData Data { get; set; }
        #endregion

        /// <summary>
        /// When true, Window_Loaded calls selectTabWithOnedrive once the configuration has been
        /// loaded into the text boxes.
        /// </summary>
        public bool selectTabWithOneDrivePath { get; set; }
        #region Constructor(es):

        public WinSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Object events

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                List<Button> listBtnsHeader = new List<Button>() { btnClose1, };
                LMSOfficeApp.Code.SysTools.ApplyButtonStyles((OfficeApplications)(Data.idApplication), listBtnsHeader);

                LMSOfficeApp.Code.SysTools.ChangeHeaderColor((OfficeApplications)Data.idApplication, grH1, cvH2, cvH3, borderMain);


                List<Button> listBtns = new List<Button>() { btnUserFindDirectory, btnSystemFindDirectory, btnRestoreDefault, btnCancel, btnSave, btnClearRegOutlook , btnRunCompatibilityChecker};
                LMSOfficeApp.Code.SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, listBtns, false);


                // Must run before selectTabWithOnedrive, which reads the text that this call
                // places in txtUserWDirectory.
                LoadConfiguration();
                ShowCompatibilityTab(Data);              
                

                if (selectTabWithOneDrivePath)
                
                    selectTabWithOnedrive();
            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(ex);
            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException unless the left button is down, so
                // other buttons are ignored.
                if (e.ChangedButton == MouseButton.Left)
                    this.DragMove();
            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
            }
        }

        private void btnClose1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
            }

        }

        private void btnClose2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
            }

        }

        /// <summary>
        /// One handler serves both browse buttons and chooses the target box by the sender's Name.
        /// Cancelling the dialog, or a sender with any other name, leaves both boxes unchanged.
        /// </summary>
        private void btnFindDirectory_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                F.FolderBrowserDialog folderBrowserDialog = new F.FolderBrowserDialog();

                string senderName = (sender as Button).Name;

                if (folderBrowserDialog.ShowDialog() == F.DialogResult.OK)
                {
                    if (senderName == "btnUserFindDirectory")

                        txtUserWDirectory.Text = folderBrowserDialog.SelectedPath;

                    else if (senderName == "btnSystemFindDirectory")
                        txtSystemWDirectory.Text = folderBrowserDialog.SelectedPath;
                }

            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(ex);

            }
        }



        private void LoadConfiguration()
        {
            txtUserWDirectory.Text = Properties.Settings.Default.WorkingDirectory;

            // LocaSetting can be null, for example before anything has been saved; the system box
            // then keeps its existing text.
            if (Code.SysGlobal.LocaSetting != null)
            {
                txtSystemWDirectory.Text = Code.SysGlobal.LocaSetting.WorkingDirectory;
            }

        }




        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Trimming makes a whitespace-only entry empty, and ValidateDirectory treats an
                // empty entry as "no directory": it returns no message and a null value.
                string wDirectoryUser = txtUserWDirectory.Text.Trim();
                string wDirectorySystem = txtSystemWDirectory.Text.Trim();

                string userValue = null;
                string systemValue = null;

                string userMesg = ValidateDirectory(wDirectoryUser, ref userValue);
                string systemMesg = ValidateDirectory(wDirectorySystem, ref systemValue);

                // Nothing is saved unless both paths pass. For example, a valid user path and a
                // missing system path give an empty userMesg, so the warning holds only the system
                // message with no leading newline.
                if (string.IsNullOrEmpty(userMesg) && string.IsNullOrEmpty(systemMesg))
                {
                    Properties.Settings.Default.WorkingDirectory = userValue;
                    Properties.Settings.Default.Save();

                    if (Code.SysGlobal.LocaSetting == null)
                    {
                        // Created on demand so that the first save works when no local setting
                        // exists yet.
                        Code.SysGlobal.LocaSetting = new Code.SysLocalSetting();

                    }
                    Code.SysGlobal.LocaSetting.WorkingDirectory = systemValue;
                    Code.SysGlobal.LocaSetting.Save();

                    MessageBox.Show(Properties.Selravel.MsgSaveSuccess, "Selravel", MessageBoxButton.OK, MessageBoxImage.Information);

                }
                else
                    LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Warning, (string.Format("{0}{1}{2}", userMesg, string.IsNullOrEmpty(userMesg) ? "" : Environment.NewLine, systemMesg)));

            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(ex);

            }
        }

        /// <summary>
        /// Returns an error text, or an empty string on success. sValue receives sPath only on
        /// success and null for an empty path; on failure it keeps the caller's value, which
        /// btnSave_Click initialises to null.
        /// </summary>
        public string ValidateDirectory(string sPath, ref string sValue)
        {
            string respValue = string.Empty;
            if (string.IsNullOrEmpty(sPath))
            {
                sValue = null;
            }
            else
            {
                respValue = CheckDirectory(sPath);
                if (string.IsNullOrEmpty(respValue))
                    sValue = sPath;
            }

            return respValue;
        }

        /// <summary>
        /// The checks run in order, and the OneDrive test overwrites the permission message. A
        /// folder that is both read-only and under OneDrive reports only the OneDrive message. A
        /// writable "C:\Users\x\OneDrive\Exams" is still rejected, because ToLower makes the match
        /// case-insensitive.
        /// </summary>
        public string CheckDirectory(string sPath)
        {
            string response = string.Empty;
            if (Directory.Exists(sPath))
            {
                if (!IsDirectoryWritable(sPath))
                    response = Properties.Selravel.SettingsMsgPathPerm + " " + sPath;
                if (sPath.ToLower().Contains("onedrive"))
                    response = Properties.Selravel.SettingsMsgOneDrivePath + " " + sPath; ;
            }
            else
                response = Properties.Selravel.SettingsMsgPathNotExist + " " + sPath;

            return response;
        }

        public bool IsDirectoryWritable(string dirPath)
        {
            try
            {
                // Creates a probe file with a random name and a 1-byte buffer; DeleteOnClose
                // removes it when the using block disposes the stream. Any exception, such as
                // access denied, counts as not writable.
                using (FileStream fs = File.Create(Path.Combine(dirPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnRestoreDefault_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult mr = MessageBox.Show(Properties.Selravel.SettingsMsgRestoreValues, "Selravel", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (mr == MessageBoxResult.Yes)
                {
                    txtUserWDirectory.Text = string.Empty;
                    txtSystemWDirectory.Text = string.Empty;
                    // Reuses the save path with both boxes empty, so both values validate to null
                    // and the stored settings become null. Passing null event args works because
                    // btnSave_Click never reads e.
                    btnSave_Click(btnSave, null);

                }

            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(ex);

            }
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(ex);

            }
        }

        private void btnClearRegOutlook_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process thisProc = Process.GetCurrentProcess();
                int sessionID = thisProc.SessionId;
                // Only Outlook processes in the current session are counted, so an Outlook run by
                // another session does not block the restore.
                int cantIntances = Process.GetProcessesByName("outlook").Count<Process>(procAux => procAux.SessionId == (sessionID));
                if (cantIntances > 0)
                {
                    MessageBox.Show(Properties.Selravel.OutlookIsOpen, "Selravel", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    string sselectedProfileOutlook = Properties.Settings.Default.OutlookDefaultProfile;
                    string utils = LMSOffice.LMSOSysTools.GetUtilsPath();
                    // Embedded quotes are escaped as \" inside the quoted argument, and a null
                    // profile becomes "". For example, the profile My "A" becomes
                    // OutlookRestoreProfile "My \"A\"".
                    string strCmd = string.Format(@"OutlookRestoreProfile ""{0}""", (sselectedProfileOutlook ?? "").Replace("\"", "\\\""));
                   
                    string errorMsg = LMSOffice.LMSOSysTools.CallConsoleApp(utils, strCmd);

                    errorMsg = string.IsNullOrEmpty(errorMsg) ? "" : errorMsg.Trim();
                    // Success depends only on this text appearing in the utility's output. Any
                    // other output, including none, is thrown so that the catch shows it as an
                    // error box, which is empty when there was no output.
                    if (errorMsg.Trim().Contains("Operation completed successfully!"))
                    {
                        MessageBox.Show(Properties.Selravel.SettingsGeneralSuccess, "Selravel", MessageBoxButton.OK, MessageBoxImage.Information);                        
                    }
                    else
                        throw new Exception(errorMsg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Selravel", MessageBoxButton.OK, MessageBoxImage.Error);

            }


        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectionChanged bubbles up from selectors nested inside the tabs, so only
                // events raised by the TabControl itself are handled. Both branches give the same
                // result: on the general tab Restore, Cancel and Save are disabled, and on any
                // other tab they are enabled.
                if (e.Source is TabControl)
                {
                    if (tbGen.IsSelected)
                    {
                        btnRestoreDefault.IsEnabled = !(tbGen.IsSelected);
                        btnCancel.IsEnabled = !(tbGen.IsSelected);
                        btnSave.IsEnabled = !(tbGen.IsSelected);
                    }
                    else
                    {
                        btnRestoreDefault.IsEnabled = !tbGen.IsSelected;
                        btnCancel.IsEnabled = !tbGen.IsSelected;
                        btnSave.IsEnabled = !tbGen.IsSelected;
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        private void btnRunCompatibilityChecker_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The text returned here is interpreted only by UserOfficeInfo. Any exception in
                // this handler is swallowed without a message.
                string OfficeInfo = WinCheckCompatibility.GetOfficeInfo(); 
                UserOfficeInfo userOfficeInfo = new UserOfficeInfo(OfficeInfo);

                // There are three outcomes: no Office gives a notice, compatible Office gives a
                // confirmation, and anything else opens the compatibility window.
                if (userOfficeInfo.IsOfficeInstalled)
                {

                    if (userOfficeInfo.IsCompatible)
                    {
                        LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.OK, LMSOfficeApp.Properties.Selravel.SettingsOffCompCorrect);
                    }
                    else
                    {
                        WinCheckCompatibility winCheckComp = new WinCheckCompatibility();
                        winCheckComp.HideCheckNotShowAgain();
                        winCheckComp.HideLogo();
                        winCheckComp.Data = Data;
                        // This window is hidden while the compatibility window runs modally.
                        // ShowDialog blocks until that window closes, and then this one is shown
                        // again.
                        this.Hide();
                        winCheckComp.ShowDialog();
                        this.Show();

                    }
                }
                else
                {
                    LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.OK, LMSOfficeApp.Properties.Selravel.SettingsOffCompOffNotInstalled);

                }

            }
            catch (Exception)
            {

            }
        }

        private void ShowCompatibilityTab(Code.ExamData Data)
        {
            try
            {
                 // Any exception from the version lookup is discarded, so Window_Loaded continues
                 // normally.
                 string jServiceVersion = WinCheckJService.GetJServiceVersion();
            }
            catch (Exception)
            {


            }
        }

        private void selectTabWithOnedrive()
        {
            // A case-insensitive match anywhere in the user path selects the user tab; otherwise
            // the current tab is left as it is.
            if (txtUserWDirectory.Text.ToLower().Contains("onedrive"))
            {
                tbUser.IsSelected = true;
            }
        }



        #endregion
    }


}
