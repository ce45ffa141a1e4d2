/*
 * Shows the e-book page for one question in an embedded browser. On load, it colours itself for
 * the Office application in Data and asks the web service for the question's subject. It then
 * navigates to a page built from sServer, the language, version and subject ids. idQuestion and
 * sServer must be set before the window loads; any error is shown and leaves the browser empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using LMSOEnums;
using LMSOfficeApp.Code;
using LMSOfficeApp.JServices;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinEbook.xaml
    /// </summary>
    public partial class WinEbook : Window
    {
        public long idQuestion;
        public ExamData Data { get; set; }
        public string sServer = "";

        public WinEbook()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Staying on top is turned off under a debugger so the debugger window is not
                // covered.
                Topmost = !System.Diagnostics.Debugger.IsAttached;
                // Picks the icon image by version number: idVersion 3 loads Images/App_3.png.
                Uri resourceUri = new Uri(string.Format("pack://application:,,,/Images/App_{0}.png", Data.idVersion));
                Img_App.Source = new BitmapImage(resourceUri);
                lblApp.Content = SysTools.GetApplicationName((OfficeVersionsApplication)Data.idVersion);
                SysTools.ChangeHeaderColor((OfficeApplications)Data.idApplication, grH1, cvH2, cvH3, borderMain);
                SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new List<Button>() { btnClose });
                SysTools.WBHideScriptErrors(wb, true);


                GrMain.Background = cvH3.Background;


                SelravelClient LPService = SysTools.GetWebService(Data.sURLCoursePage, Data.sURLWService, Data.bUseLocalWebService);
                // The service returns the question's subject id and text, which are used in the
                // page URL below.
                WSEbookDataV2 HotWords = LPService.GetEbookInfo(Data.s, idQuestion, Data.idLanguageActivation, Data.idActivation,
                    SysGlobal.OficeApp.sOfficeVersion, SysGlobal.OficeApp.sInstalledOfficeVersion
                    );

                SysTools.CloseWebService(LPService);

                Uri updateUri = new Uri(string.Format("{0}eb/{1}{2}/{3}.htm?txt={4}&color={5}&TM={6}",
                    sServer, Data.idLanguageActivation, Data.idVersion, HotWords.idSubject,
                    System.Web.HttpUtility.UrlPathEncode(HotWords.sQuestionSubject),
                    System.Web.HttpUtility.UrlPathEncode(SysTools.GetColor2((OfficeApplications)Data.idApplication)),
                    DateTime.Now.Ticks));

                wb.Navigate(updateUri);



            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }

        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                    this.DragMove();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        private void btnMaximize_Click(object sender, RoutedEventArgs e)
        {
            // Restoring the window returns the browser to a fixed height. Maximizing sizes it from
            // the grid's current height minus a fixed margin.
            if (WindowState == System.Windows.WindowState.Maximized)
            {
                btnMaximize.Content = "⛶";
                WindowState = System.Windows.WindowState.Normal;
                wb.Height = 528;
            }
            else
            {
                btnMaximize.Content = "🗔";
                WindowState = System.Windows.WindowState.Maximized;
                wb.Height = GrMain.ActualHeight - 70;
            }
        }

    }
}
