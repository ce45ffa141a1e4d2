using LMSOEnums;
using LMSOfficeApp.Code;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace LMSOfficeApp {
    /// <summary>
    /// Lógica de interacción para WinExit.xaml
    /// </summary>
    public partial class WinExit : Window {
        #region Properties
        public event Continue_Delegate Continue;

        public delegate void Continue_Delegate(ExitOptions exitOption);

        /// <summary>
        /// Exam data.
        /// </summary>
        public ExamData Data { get; set; }

        public bool CancelClose { get; set; }

        /// <summary>
        /// Selected exit option.
        /// </summary>
        public ExitOptions ExitOption {
            get {
                if ((bool)rbSend.IsChecked)
                    return ExitOptions.SendResults;
                else if ((bool)rbSave.IsChecked)
                    return ExitOptions.SaveProgress;
                else if ((bool)rbExit.IsChecked)
                    return ExitOptions.ExitWithoutSaving;
                else
                    return ExitOptions.Undefined;
            }
            set {
                rbSend.IsChecked = false;
                rbSave.IsChecked = false;
                rbExit.IsChecked = false;

                switch (value) {
                    case ExitOptions.SendResults:
                        rbSend.IsChecked = true;
                        btnBack.Content = Properties.Selravel.ExitBtnExit;
                        btnContinue.Content = Properties.Selravel.ExitBtnSubmit;
                        RadioButton_Checked(rbSend, null);
                        break;
                    case ExitOptions.SaveProgress:
                        rbSave.IsChecked = true;
                        btnBack.Content = Properties.Selravel.ExitBtnBack;
                        btnContinue.Content = Properties.Selravel.ExitBtnSaveProgress;
                        RadioButton_Checked(rbSave, null);
                        break;
                    case ExitOptions.ExitWithoutSaving:
                        rbExit.IsChecked = true;
                        btnBack.Content = Properties.Selravel.ExitBtnBack;
                        RadioButton_Checked(rbExit, null);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Indicates that it must return to the web page.
        /// </summary>
        public bool ReturnToWeb { get => true; set { } }
        #endregion

        #region Constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        public WinExit() {
            InitializeComponent();
        }
        #endregion

        #region Window events
        /// <summary>
        /// Load the main window.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            try {
#if (DEBUG)
                Topmost = true;
#else
                Topmost = true;
#endif
                var app = LMSOffice.LMSOSysTools.GetOfficeApp(Data.idVersion);
                var version = (OfficeVersionsApplication)Data.idVersion;

                Uri urlImage = new Uri(string.Format(@"pack://application:,,,/Images/App_{0}.png", Data.idVersion));
                Img_App.Source = new System.Windows.Media.Imaging.BitmapImage(urlImage);

                SysTools.ChangeHeaderColor(app, grH1, cvH2, cvH3, borderMain);
                lblApp.Content = SysTools.GetApplicationName(version);
                grMain.Background = cvH3.Background;
                // Version
                string iVersion = SysTools.GetCurrentVersion();
                lblVersion.Content = $"Selravel {iVersion}";

                // Muestra el nombre del usuario.
                lblUserName.Content = Data.sUserName;

                SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new System.Collections.Generic.List<Button> { btnContinue }, false, "2");
                SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new System.Collections.Generic.List<Button> { btnBack }, false, "");
                SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new System.Collections.Generic.List<Button> { btnClose }, true, "");

                rbSend.Focus();

                rbSend.IsEnabled = SysGlobal.OficeApp != null;

                if (Data.ExamAdditionalInfo?.bMOSCompetition ?? false) {
                    rbSave.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex) { SysTools.ShowMesg(MessageTypes.Error, ex.Message); }
        }

        /// <summary>
        /// Allows the window to be moved by dragging it with the mouse.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e) {
            try {
                if (e.ChangedButton == MouseButton.Left) {
                    DragMove();
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region Button events
        /// <summary>
        /// Close window.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void btnClose_Click(object sender, RoutedEventArgs e) {
            try {

                if (spProgress.Visibility == Visibility.Visible) {
                    CancelClose = true;
                    SysTools.ShowMesg(MessageTypes.Warning, Properties.Selravel.ExitWaitProcess);
                    return;
                }

                ExitOption = ExitOptions.Undefined;

                Continue(ExitOption);

                Close();

            }
            catch (Exception ex) { SysTools.ShowMesg(MessageTypes.Error, $"Failed on btnClose_Click: {ex.Message}"); }
        }

        /// <summary>
        /// Shows the description of the checked option.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e) {
            try {
                if ((bool)rbSend.IsChecked) {
                    if (SysGlobal.OficeApp == null) {
                        rbSend.IsEnabled = false;
                        rbSave.IsChecked = true;
                    }
                    else {
                        lblOptionDesc.Text = Properties.Selravel.ExitSendDesc;
                    }
                }
                else if ((bool)rbSave.IsChecked) {
                    System.Collections.Generic.List<Inline> lstParagraph = new System.Collections.Generic.List<Inline>();

                    lstParagraph.Add(new Run($"{Properties.Selravel.ExitSaveDesc1}{Environment.NewLine}{Environment.NewLine}"));
                    lstParagraph.Add(new Bold(new Run($"{Properties.Selravel.ExitSaveDesc2}{Environment.NewLine}")));
                    lstParagraph.Add(new Run($"{Properties.Selravel.ExitSaveDesc3} "));
                    lstParagraph.Add(new Bold(new Run($"{Properties.Selravel.ExercisesSaveFilesLastNameDoc} ")));
                    lstParagraph.Add(new Run($"{Properties.Selravel.ExitSaveDesc4}"));

                    lblOptionDesc.Inlines.Clear();
                    foreach (Inline item in lstParagraph) {
                        lblOptionDesc.Inlines.Add(item);
                    }
                }
                else if ((bool)rbExit.IsChecked) {
                    lblOptionDesc.Text = Properties.Selravel.ExitExitDesc;
                }

                lblMesg.Content = ((System.Windows.Controls.RadioButton)sender).Content;
            }
            catch (Exception ex) { SysTools.ShowMesg(MessageTypes.Error, $"Failed on RadioButton_Checked: {ex.Message}"); }
        }

        private void btnContinue_Click(object sender, RoutedEventArgs e) {
            try {
                if (ExitOption == ExitOptions.Undefined) {
                    SysTools.ShowMesg(MessageTypes.Warning, Properties.Selravel.ExitSelectOption);
                    return;
                }

                if (Continue != null) {
                    if (SysGlobal.OficeApp != null && SysGlobal.OficeApp.AppIsBusy()) {
                        SysTools.ShowMesg(MessageTypes.Information, Properties.Selravel.MsgAppIsBusy);
                        Enable();
                    }
                    else {
                        Disable();
                        Continue(ExitOption);
                    }
                }
            }
            catch (Exception ex) { SysTools.ShowMesg(MessageTypes.Error, $"Failed on btnContinue_Click: {ex.Message}"); }
        }

        public void Disable() {
            rbExit.IsEnabled = false;
            rbSave.IsEnabled = false;
            rbSend.IsEnabled = false;
            btnContinue.IsEnabled = false;
            btnBack.IsEnabled = false;
            spProgress.Visibility = Visibility.Visible;
        }

        public void Enable() {
            rbExit.IsEnabled = true;
            rbSave.IsEnabled = true;
            rbSend.IsEnabled = true;
            btnContinue.IsEnabled = true;
            btnBack.IsEnabled = true;
            spProgress.Visibility = Visibility.Hidden;
        }
        #endregion

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = CancelClose;
        }

        /// <summary>
        /// Exits without saving or closes the current window.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void BtnBack_Click(object sender, RoutedEventArgs e) {
            try {
                if (ExitOption == ExitOptions.SendResults) {
                    rbExit.IsChecked = true;
                    RadioButton_Checked(rbExit, null);
                    btnContinue_Click(btnContinue, null);
                }
                else if (ExitOption == ExitOptions.SaveProgress || ExitOption == ExitOptions.ExitWithoutSaving) {
                    btnClose_Click(btnClose, null);
                }
            }
            catch (Exception ex) { SysTools.ShowMesg(MessageTypes.Error, $"Failed on BtnBack_Click: {ex.Message}"); }
        }
    }
}
