/*
 * Shows help content in a web browser control inside a borderless, draggable dialog that is styled
 * from the ExamData the caller assigns to Data. On load it stops the browser from surfacing script
 * errors, then colours the header, main grid and close button according to Data.idApplication.
 * After each page finishes loading, it hands the document to SysTools.WBDisableOptionsWebBrowser
 * unless Data.bCanDebug is set. Every handler catches exceptions and shows them as error messages,
 * so a Data left null shows up as an error box rather than a crash.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using System.Windows.Input;
using System.Windows.Navigation;

using LMSOfficeApp.Code;

using LMSOEnums;

using LMSOfficeApp.JServices;
using LMSOffice;

using System.Windows.Controls;

using log4net;


namespace LMSOfficeApp
{
    public partial class WinHelp : Window
    {
        public ExamData Data { get; set; }
        public WinHelp()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // This runs before any styling, so script errors stay hidden even if a later step
                // throws.
                LMSOfficeApp.Code.SysTools.WBHideScriptErrors(this.wb, true);

                Uri uriImage = new Uri(string.Format("pack://application:,,,/Images/App_{0}.png", Data.idVersion));

                // ChangeHeaderColor fills grH1, cvH2 and cvH3 for the application. The main grid
                // then copies cvH3's brush, so this call must come first.
                LMSOfficeApp.Code.SysTools.ChangeHeaderColor((OfficeApplications)(int)Data.idApplication, grH1, cvH2, cvH3, borderMain);
                LMSOfficeApp.Code.SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new List<Button>() { btnClose }, true, "");
                GrMain.Background = cvH3.Background;
           
            }
            catch (Exception ex ) 
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Only the left button starts a drag, because DragMove needs the left button to be
                // pressed.
                if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                {
                    this.DragMove();
                }
            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
            }
        }
      
      
        private void WbHelp_LoadCompleted(object sender, NavigationEventArgs e)
        {
            try
            {

                dynamic d = ((WebBrowser)sender).Document;

                // This runs on every completed navigation, not only the first, so pages reached
                // through links get the same treatment.
                if (!Data.bCanDebug)
                    LMSOfficeApp.Code.SysTools.WBDisableOptionsWebBrowser(d);

            }
            catch (Exception ex)
            {
                LMSOfficeApp.Code.SysTools.ShowMesg(LMSOfficeApp.Code.MessageTypes.Error, ex.Message);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

    }
}
