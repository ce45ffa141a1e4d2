using System;
using System.Windows;
using System.Windows.Input;
using LMSOEnums;
using LMSOfficeApp.Code;

namespace LMSOfficeApp {
    /// <summary>
    /// Lógica de interacción para WinWait.xaml.
    /// </summary>
    public partial class WinWait : Window {
        #region Properties
        /// <summary>
        /// Exam data.
        /// </summary>
        public ExamData Data { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        public WinWait() {
            InitializeComponent();
        }
        #endregion

        #region Window events
        /// <summary>
        /// Load main window.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            try {
                // Stays on top only when no debugger is attached, so a breakpoint in this window
                // doesn't leave it covering the debugger.
                Topmost = !System.Diagnostics.Debugger.IsAttached;
                // Data must be set before the window is shown; if it is null, the exception is
                // caught and reported as an error message instead of failing the load.
                var app = LMSOffice.LMSOSysTools.GetOfficeApp(Data.idVersion);
                var version = (OfficeVersionsApplication)Data.idVersion;

                // The image file is picked by idVersion: for example, idVersion 5 loads
                // "Images/App_5.png".
                Uri urlImage = new Uri(string.Format(@"pack://application:,,,/Images/App_{0}.png", Data.idVersion));
                Img_App.Source = new System.Windows.Media.Imaging.BitmapImage(urlImage);

                SysTools.ChangeHeaderColor(app, grH1, cvH2, cvH3, borderMain);
                lblApp.Content = SysTools.GetApplicationName(version);
                // Reuses the third header strip's background, so ChangeHeaderColor must run first.
                grMain.Background = cvH3.Background;
                // Version
                string iVersion = SysTools.GetCurrentVersion();
                lblVersion.Content = $"Selravel {iVersion}";

                // Muestra el nombre del usuario.
                lblUserName.Content = Data.sUserName;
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
                    // DragMove throws unless the left button is still pressed, so the empty catch
                    // ignores that case.
                    DragMove();
                }
            }
            catch (Exception) { }
        }
        #endregion
    }
}
