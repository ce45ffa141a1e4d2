/*
 * Asks the user whether to resume a saved partial exam and, if they do, downloads and unpacks it.
 * On load it builds a message from partialProgress: the subject, the save date and the remaining
 * time from GetLeftTime. When the saved language differs from the activation language, it shows a
 * warning and turns off the resume button. btnContinue1 sets LoadProgress to false and closes.
 * btnContinue2 downloads partialProgress.sURLFile into the temp folder with WebClient. A
 * BackgroundWorker then decompresses the file, decrypts info.json and deserializes it into
 * exerciseInfo; on success the window closes with LoadProgress true. Data and partialProgress must
 * be set before the window loads.
 */
using System;
using System.Collections.Generic;
using LMSOffice;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LMSOEnums;

using LMSOfficeApp.JServices;
using LMSOfficeApp.Code;
using System.Net;
using System.ComponentModel;
using log4net;
using System.Diagnostics;
using LMSOffice.ExerciseStatus;
using System.IO;
using Newtonsoft.Json;

namespace LMSOfficeApp
{
    public partial class WinLoadPartialProgress : Window
    {
        public LMSOfficeApp.Code.ExamData Data { get; set; }
        /// <summary>
        /// This is read on load to build the message and read again on resume for the file URL.
        /// </summary>
        public WSPartialProgress partialProgress { get; set; }
        /// <summary>
        /// Set to the temp file path before the download starts, then read by the worker to
        /// decompress the archive.
        /// </summary>
        public string ProgressFilePath { get; set; }
        public string LanguageErrorMessage { get; set; }
        /// <summary>
        /// Filled only by the worker. TmpDirectory records where the archive was unpacked, for
        /// whoever reads this after the window closes.
        /// </summary>
        public ExerciseInfo exerciseInfo { get; set; }

        public WinLoadPartialProgress()
        {
            InitializeComponent();
        }

        public delegate void Continue_Delegate(ExitOptions exitOption);
        public event Continue_Delegate Continue;
        /// <summary>
        /// Stays null until a choice succeeds. It becomes false when the user starts over, and true
        /// only after the saved progress has fully unpacked.
        /// </summary>
        public bool? LoadProgress { get; set; }
            
                   
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try 
            {
                // Outside a debugger the window stays on top of other windows; with a debugger
                // attached it behaves like a normal window.
                this.Topmost = !Debugger.IsAttached;
                // The header colour comes from the version id mapped through GetOfficeApp, while
                // the button styles below cast Data.idApplication directly.
                OfficeApplications oa = LMSOSysTools.GetOfficeApp(Data.idVersion);
                OfficeVersionsApplication ova = (OfficeVersionsApplication)Data.idVersion;

                //logo new Word, new Excell,...
                {
                    Uri uriImage = new Uri(string.Format("pack://application:,,,/Images/App_{0}.png", Data.idVersion));
                    Img_App.Source = new System.Windows.Media.Imaging.BitmapImage(uriImage);
                }

                LMSOfficeApp.Code.SysTools.ChangeHeaderColor(oa, grH1, cvH2, cvH3, borderMain);

                lblApp.Content = LMSOfficeApp.Code.SysTools.GetApplicationName(ova);
                grMain.Background = cvH3.Background;

                var version = LMSOfficeApp.Code.SysTools.GetCurrentVersion();
                lblVersion.Content = string.Format("Selravel {0}", version);
                lblUserName.Content = Data.sUserName;

                //Buttons
                {
                    LMSOfficeApp.Code.SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new List<Button>() { btnContinue1 }, false, "");
                    LMSOfficeApp.Code.SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication, new List<Button>() { btnContinue2 }, false, "2");
                }

                // Message
                {
                    TimeSpan? LeftTime = null;

                    // For example, with a 60-minute limit and 3400 seconds used, 200 seconds
                    // remain, which GetLeftTime raises to 5 minutes. With no limit it returns
                    // null, and the time part of the message is skipped.
                    LeftTime = GetLeftTime(Data.tLimitTime, partialProgress.iSeconds);

                    var bSubject = new Bold(new Run(Environment.NewLine + partialProgress.sSubject));
                    var rDate = new Run(Properties.Selravel.PartialProgressSavedOn);
                    // The "f" format gives a long date with a short time. If that text ends in a
                    // period, appending ". " would make "..", so the doubled period is collapsed.
                    var bDate = new Bold(new Run(string.Format("{0:f}. ", partialProgress.dUTCDate).Replace("..", ".")));
                    var rTime = new Run(Properties.Selravel.PartialProgressRemTime);
                    var bTime = new Bold(new Run(LeftTime.HasValue ? " " + LMSOfficeApp.Code.SysTools.ConvertTimeSpanToString(LeftTime.Value) + " " : ""));
                    var rQuestion = new Run(Properties.Selravel.PartialProgressQuestion);


                    lblMesg.Inlines.Clear();
                    lblMesg.Inlines.Add(bSubject);
                    lblMesg.Inlines.Add(rDate);
                    lblMesg.Inlines.Add(bDate);
                    
                    if (LeftTime.HasValue)
                    {
                        lblMesg.Inlines.Add(rTime);
                        lblMesg.Inlines.Add(bTime);
                    }
                    
                    lblMesg.Inlines.Add(rQuestion);

                    // Progress saved under another language can't be resumed here, so the warning
                    // panel is shown, the window grows to fit it, and the resume button is
                    // disabled.
                    if ( Data.idLanguageActivation != partialProgress.idLanguage) 
                    {
                        var rLang = new Run(Properties.Selravel.PartialProgressLanguage);
                        var bLang = new Bold(new Run(partialProgress.sLanguage));
                        var rMesg = new Run(Properties.Selravel.PartialProgressReopen);

                        lblLanguageError.Inlines.Clear();
                        lblLanguageError.Inlines.Add(rLang);
                        lblLanguageError.Inlines.Add(bLang);
                        lblLanguageError.Inlines.Add(rMesg);

                        spLanguage.Visibility = System.Windows.Visibility.Visible;
                        this.Height = 340;
                        btnContinue2.IsEnabled = false;

                    }

                }

            }
            catch (Exception ex ) 
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        private void LoadProgressWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread, so any exception from decompressing, decrypting or
            // parsing arrives in RunWorkerCompleted as e.Error.
            var tmpDirectory = FileStatus.DecompressFile(ProgressFilePath);
           
            var encrypted = File.ReadAllText(Path.Combine(tmpDirectory, "info.json"));
            var json = JSysSec.SysEncryption.Decrypt(encrypted);
            exerciseInfo = JsonConvert.DeserializeObject<ExerciseInfo>(json);
           
            exerciseInfo.TmpDirectory = tmpDirectory;

            // This is reached only if every step above succeeded, so a failed unpack leaves
            // LoadProgress unchanged.
            LoadProgress = true;
        }

        private void LoadProgressWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void LoadProgressWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
               
                // On success the window closes. Enable still runs in both cases, which re-enables
                // the buttons after an error so the user can choose again.
                if (e.Error == null)
                {
                    Close();
                }
                else 
                {                       
                   SysTools.ShowMesg(MessageTypes.Error, e.Error.Message);
                }  

                Enable();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other handlers, a failed drag is ignored without any message.
        /// </summary>
        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                {
                    this.DragMove();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Used while a download or unpack is in progress, so a second click can't start another
        /// one.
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
            spProgress.Visibility = Visibility.Hidden;
        }

        private void btnContinue1_Click(object sender, RoutedEventArgs e)
        {
            try
            { 

                LoadProgress = false;
                this.Close();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }

        }

        private void btnContinue2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Disabling first shows the progress panel and stops a second download from
                // starting while this one runs.
                this.Disable();

                
                    
                WebClient webClient = new WebClient();

                webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
                webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;

                this.progressBar.IsIndeterminate = false;

                var partialProgressUri = new Uri(partialProgress.sURLFile);
                // The path component comes without the host or query, and both branches take its
                // last segment. For example, ".../files/p123.zip" gives "p123.zip".
                var parts = partialProgressUri.GetComponents(UriComponents.Path, UriFormat.SafeUnescaped).Split('/');

                string fileName = null;
                if (parts.Length == 1)
                {
                    fileName = parts[0];
                }
                else
                {
                    fileName = parts[parts.Length - 1];
                }

                ProgressFilePath = Path.Combine(Path.GetTempPath(), fileName);

                // Removes any file left in the temp folder under the same name by an earlier
                // attempt.
                if (File.Exists(ProgressFilePath))
                {
                    File.Delete(ProgressFilePath);
                }

                
                // The call returns at once. WebClient raises its progress and completion events on
                // the UI thread's synchronization context, so the handlers can update controls
                // directly.
                webClient.DownloadFileAsync(partialProgressUri, ProgressFilePath);

            }
            catch (Exception ex)
            {
                // Only failures before the download starts reach this point, so the buttons are
                // turned back on here.
                this.Enable();
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }

        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // ProgressPercentage runs from 0 to 100 and fills the {0} placeholder of the
                // localized downloading text.
                this.progressBar.Value = e.ProgressPercentage;
                this.lblProgress.Content = string.Format(Properties.Selravel.PartialProgressDownloading, e.ProgressPercentage);
                this.lblProgress.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // The worker reports no progress, so the bar switches to indeterminate while
                    // the file is unpacked.
                    this.progressBar.IsIndeterminate = true;

                    // A new worker is created for each download, and LoadProgressWorker keeps a
                    // reference to it.
                    LoadProgressWorker = new BackgroundWorker();
                    LoadProgressWorker.DoWork += LoadProgressWorker_DoWork;
                    LoadProgressWorker.ProgressChanged += LoadProgressWorker_ProgressChanged;
                    LoadProgressWorker.RunWorkerCompleted += LoadProgressWorker_RunWorkerCompleted;
                    LoadProgressWorker.RunWorkerAsync();


                }
                else 
                {
                    SysTools.ShowMesg(MessageTypes.Error, e.Error.Message);
                    // A started worker enables the buttons when it completes, so they stay off
                    // while it unpacks the downloaded file.
                    this.Enable();
                }

               
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }


        public BackgroundWorker LoadProgressWorker;

        /// <summary>
        /// Returns null when there is no limit. Otherwise it subtracts the elapsed seconds, and
        /// anything under five minutes, including zero or negative, becomes exactly five minutes.
        /// For example, a 60-minute limit with 1800 seconds used leaves 30 minutes, and with 4000
        /// seconds used (-400 left) it gives 5 minutes. Longer remainders are truncated to whole
        /// seconds.
        /// </summary>
        public static TimeSpan? GetLeftTime(TimeSpan? limitTime, int elapsedSeconds)
        {
            TimeSpan? spanLeft = null;
            if (limitTime.HasValue)
            {
                var secondsLeft = limitTime.Value.TotalSeconds - elapsedSeconds;
                var iRoundMinutes = 5;

                if (secondsLeft < 0 || (secondsLeft >= 0 && Math.Abs(secondsLeft) / 60 < iRoundMinutes))
                {
                    spanLeft = new TimeSpan(0, iRoundMinutes, 0);
                }
                else if (secondsLeft > 0)
                {
                    spanLeft = new TimeSpan(0, 0, (int)secondsLeft);
                }

            }

            return spanLeft;
        }
    }
}
