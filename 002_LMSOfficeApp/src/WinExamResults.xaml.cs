/*
 * Runs the results window for a finished exam. On load it styles the buttons and header from the
 * Office application in Data, picks a title from the exam's origin and action, and may swap the
 * results grid for a no-results panel. Data must be set before the window loads. Callers fill the
 * score labels through SetPercentageCorrect. The buttons either close the window or open a modal
 * eBook dialog for the question id held in the clicked button's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LMSOfficeApp.Code;
using LMSOfficeApp.Properties;

namespace LMSOfficeApp
{
    using LMSOEnums;

    public partial class WinExamResults : Window
    {
        #region Propiedades

        /// <summary>
        /// Read by Window_Loaded and BtneBook_clic without a null check; a null value surfaces as
        /// an exception that their catch blocks show as an error message.
        /// </summary>
        public ExamData Data { get; set; }

        public double iSpaceWidth { get; set; }

        #endregion

        public WinExamResults() {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window stays above other windows except while a debugger is attached, so it
                // cannot cover the debugger.
                this.Topmost = !System.Diagnostics.Debugger.IsAttached;

                // Both buttons are styled for the Office application given by casting
                // idApplication, but with opposite values for the boolean flag.
                SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new List<Button> { btnClose1 }, true, "");
                SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new List<Button> { btnGoJasper }, false, "");

                SysTools.ChangeHeaderColor((OfficeApplications)Data.idApplication, grH1, cvH2, cvH3, borderMain);

                // This must follow ChangeHeaderColor, so that the body and the no-results grid
                // copy the background it has just applied to cvH3.
                grMain.Background   =  cvH3.Background;
                grNoResults.Background = grMain.Background;

                if (!Data.bDefaultExam) // exam not made with jasper
                {
                    this.lblTitle.Content = Selravel.lblTitleCustomResults;
                }
                else
                {
                    // Any other action leaves lblTitle with the content it already had.
                    switch (Data.action)
                    {
                        case ActionTypeProtocol.ExamAssessment:
                            this.lblTitle.Content = Selravel.lblTitleBenchmarkResults;
                            break;
                        case ActionTypeProtocol.ExamStart:
                            this.lblTitle.Content = Selravel.lblTitleLearnResults;
                            break;
                        case ActionTypeProtocol.ExamPractice:
                            this.lblTitle.Content = Selravel.lblTitlePracticeResults;
                            break;
                        case ActionTypeProtocol.ExamCreative:
                            this.lblTitle.Content = Selravel.lblTitleCreativeResults;
                            break;
                        case ActionTypeProtocol.ExamValidate:
                            this.lblTitle.Content = Selravel.lblTitleValidateResults;
                            break;
                    }
                }

                // Results are hidden only when debugging is not allowed and bHideResults is true;
                // a null ExamAdditionalInfo counts as false, so the results stay visible.
                if (!Data.bCanDebug)
                    if (Data.ExamAdditionalInfo?.bHideResults ?? false)
                    {
                        grMain.Visibility     = Visibility.Collapsed;
                        spNoResults.Visibility = Visibility.Visible;
                    }
                
                
            }
            catch (Exception error)
            {
                SysTools.ShowMesg(MessageTypes.ERROR, error.Message);
            }
        }

        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws unless the left button is down, so other buttons are ignored.
                if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                    DragMove();
            }
            catch (Exception error)
            {
                SysTools.ShowMesg(MessageTypes.ERROR, error.Message);
            }
        }

        private void btnClose1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception error)
            {
                SysTools.ShowMesg(MessageTypes.ERROR, error.Message);
            }
        }

        private void btnClose2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception error)
            {
                SysTools.ShowMesg(MessageTypes.ERROR, error.Message);
            }
        }
        public void BtneBook_clic(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing opens until the results list has an ItemsSource.
                if (lvResults.ItemsSource != null)
                {
                    var index = lvResults.SelectedIndex;
                    WinEbook winEbook = new WinEbook();
                    winEbook.Data = this.Data;
                    winEbook.lblUserName.Content = this.Data.sUserName;
                    // The button's Tag must hold a numeric question id; otherwise Parse throws and
                    // the error is shown.
                    winEbook.idQuestion          = long.Parse(((Button)sender).Tag.ToString());
                    // Every occurrence of SysTools.sAccessUrl is removed from the course page URL;
                    // for "base" + sAccessUrl this leaves "base".
                    winEbook.sServer             = Data.sURLCoursePage.Replace(SysTools.sAccessUrl, "");
                    // Blocks until the eBook window closes.
                    winEbook.ShowDialog();
                }
            }
            catch (Exception error)
            {
                SysTools.ShowMesg(MessageTypes.ERROR, error.Message);
            }
        }

        public void SetPercentageCorrect(int iCorrects, int iIncorrects, decimal dPercentage) {
            lblCorrectMarks.Content    = iCorrects.ToString();
            lblIncorrectMarks.Content  = iIncorrects.ToString();
            // The P format multiplies by 100, so 0.85 shows as 85.00 % under the invariant
            // culture.
            lblPercentageCorrect.Content = string.Format("{0:P}", dPercentage);
        }

        private void BtnGoJasper_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the close handler, so this button also just closes the window.
            btnClose1_Click(btnClose1, null);
        }
    }
}
