/*
 * Reacts to PowerPoint application events and drives the PowerPoint instance for the host. Opening
 * or creating a presentation restores it through LMSOPowerPoint_RestorePresentation. Closing works
 * two ways, chosen by bCloseAllDocuments. When that flag is false, the user is warned about
 * unsaved changes, closes are cancelled, the windows are hidden, and the presentation's full name
 * is recorded in DocumentsWithAttemptsToClose. LMSO_Close is the real shutdown path: it discards
 * changes, quits PowerPoint and releases COM objects. LMSO_SetSizeWindows converts the target
 * screen size from device pixels to points before resizing the PowerPoint window.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using LMSOEnums;
using System.Collections.Concurrent;

namespace LMSOffice
{
    public partial class LMSOPowerPoint : LMSOOfficeApp
    {

        void ppt_PresentationCloseFinal(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {

        }


        void ppt_PresentationClose(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            try
            {
                // The prompt and bookkeeping run only in normal operation. During a close-all, the
                // presentation is closed with no questions.
                if (!bCloseAllDocuments)//Save all documents
                {
                    if (Pres.Saved == Microsoft.Office.Core.MsoTriState.msoFalse)
                    {
                        // Index 0 is the newline, so the four resource texts end up as one line
                        // followed by two paragraphs, each separated by a blank line.
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Cancel, String.Format("{1}{2}{0}{0}{3}{0}{0}{4}", Environment.NewLine, Properties.Selravel.ValidationsCloseFilePowerPoint, Properties.Selravel.ValidationsCloseFile1, Properties.Selravel.ValidationsCloseFile2, Properties.Selravel.ValidationsCloseFile3));
                        // After a No answer, the handler leaves without marking the presentation
                        // saved or recording it. PowerPoint's own unsaved state stays as it was.
                        if (LastMessageBoxResult == System.Windows.MessageBoxResult.No) return;
                    }

                    // Marking the presentation saved stops PowerPoint from showing its own save
                    // prompt for it.
                    Pres.Saved = Microsoft.Office.Core.MsoTriState.msoTrue;

                    // Contains is a substring test. A name is added only if no stored entry
                    // contains it, which keeps the list free of repeats.
                    if (DocumentsWithAttemptsToClose.Count(sDoc => sDoc.Contains(Pres.FullName)) == 0)
                        DocumentsWithAttemptsToClose.Add(Pres.FullName);
                }
            }
            catch(Exception ex)
            {
                // Any failure is rethrown as a plain exception that carries only the original
                // message.
                throw new Exception(String.Format("Failed on ppt_PresentationBeforeClose: {0}", ex.Message));
            }
        }

        void ppt_PresentationNewSlide(Microsoft.Office.Interop.PowerPoint.Slide Sld)
        {
           
        }

        void ppt_PresentationBeforeClose(Microsoft.Office.Interop.PowerPoint.Presentation Pres, ref bool Cancel)
        {
            try
            {
                // Outside a close-all, the close is always cancelled. The presentation stays open
                // and its windows are hidden below instead.
                Cancel = !bCloseAllDocuments;

                if (Cancel)//Save all documents
                {
                    if (Pres.Saved == Microsoft.Office.Core.MsoTriState.msoFalse)
                    {
                        // This uses the same message as the close handler, except for a space
                        // between the first two texts.
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Cancel, String.Format("{1} {2}{0}{0}{3}{0}{0}{4}", Environment.NewLine, Properties.Selravel.ValidationsCloseFilePowerPoint, Properties.Selravel.ValidationsCloseFile1, Properties.Selravel.ValidationsCloseFile2, Properties.Selravel.ValidationsCloseFile3));
                        if (LastMessageBoxResult == System.Windows.MessageBoxResult.No) return;
                    }

                    // Each window of this presentation is hidden by its handle.
                    // bCancelQuestionSave is set, and PowerPoint is activated again after each
                    // window.
                    foreach (Microsoft.Office.Interop.PowerPoint.DocumentWindow wind in Pres.Windows)
                    {
                        bCancelQuestionSave = true;
                        InspectWindows.HideWindows(new IntPtr(wind.HWND));
                        ppt.Activate();
                    }

                    if (DocumentsWithAttemptsToClose.Count(sDoc => sDoc.Contains(Pres.FullName)) == 0)
                        DocumentsWithAttemptsToClose.Add(Pres.FullName);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Failed on ppt_PresentationBeforeClose: {0}", ex.Message));
            }
        }

        void ppt_PresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            try
            {
                // Existing and new presentations both go through the same restore step.
                LMSOPowerPoint_RestorePresentation(Pres);
            }
            catch (Exception ex)
            {
                // Errors are reported as a KO validation instead of being thrown back into the
                // PowerPoint event.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.KO, string.Format("Failed on ppt_PresentationOpen, Error: {0}", ex.Message));
            }
        }

        void ppt_AfterNewPresentation(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            try
            {
                // Any failure here is reported as KO, the same way as in the open handler.
                LMSOPowerPoint_RestorePresentation(Pres);
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.KO, string.Format("Failed on ppt_AfterNewPresentation, Error: {0}", ex.Message));
            }
        }

        public override void HideAllDocuments()
        {
            try
            {
                base.HideAllDocuments();
                //Conseguir hWnd de los pptxl y los demás
                if (ppt != null && ppt.Presentations.Count > 0)
                {
                    // The inner loop walks every application window, not only this presentation's
                    // windows. With N presentations open, each window is hidden N times.
                    foreach (Microsoft.Office.Interop.PowerPoint.Presentation presentation in ppt.Presentations)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.DocumentWindow wind in ppt.Windows)
                        {
                            InspectWindows.HideWindows(new IntPtr(wind.HWND));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public override void ShowAllDocuments()
        {
            try
            {
                base.ShowAllDocuments();
                //Conseguir hWnd de los pptxl y los demás
                if (ppt != null && ppt.Presentations.Count > 0)
                {
                    // This mirrors HideAllDocuments. Every application window is shown once per
                    // open presentation, and errors are swallowed.
                    foreach (Microsoft.Office.Interop.PowerPoint.Presentation presentation in ppt.Presentations)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.DocumentWindow wind in ppt.Windows)
                        {
                            InspectWindows.ShowWindows(new IntPtr(wind.HWND));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Measure is divided by 72 for English (points per inch) or by 28.346457 for Spanish
        /// (72/2.54, points per centimetre). For example, 144 gives "2" in English and about 5.08
        /// in Spanish. Any other language returns an empty string.
        /// </summary>
        public string ConvertUnists(float Measure, int DecimalsToRound)
        {
            string sResult = "";
            switch (Language)
            {
                case LMSOEnumLanguages.English:
                    sResult = Math.Round((Measure / 72), DecimalsToRound).ToString(NumberFormat);
                    break;
                case LMSOEnumLanguages.Spanish:
                    sResult = Math.Round((Measure / Convert.ToSingle(28.346457)), DecimalsToRound).ToString(NumberFormat);
                    break;
            }
            return sResult;
        }

        public override void LMSO_Close(bool throwExceptionIfError)
        {
            try
            {
              #region //! Cierre de la instancia de PPT

                //! Marca para indicar que la aplicación ha sido cerrada
                if (!bApplicationClosed)
                {
                    base.LMSO_Close(throwExceptionIfError);

                    // ToList takes a snapshot first, because closing a presentation removes it
                    // from the live collection being looped over.
                    foreach (Microsoft.Office.Interop.PowerPoint.Presentation presentation in ppt.Presentations.Cast<Microsoft.Office.Interop.PowerPoint.Presentation>().ToList())
                    {
                        // Marking each presentation saved lets Close discard changes without
                        // showing a prompt.
                        presentation.Saved = Microsoft.Office.Core.MsoTriState.msoTrue;
                        presentation.Close();
                    }

                    ppt.Quit();
                    // Setting the flag right after Quit makes later calls to this method do
                    // nothing.
                    bApplicationClosed = true;
                    if (bRestoreQuickAccessToolbar)//! Para las aplicaciones con ribbon hay que restaurar el fichero .customUI, por eso se me?te en un if
                    {
                        // The code waits three seconds after Quit before restoring the
                        // PowerPoint.officeUI file under the local application data folder.
                        System.Threading.Thread.Sleep(3000);
                        LMSOSysTools.RestoreFile(System.IO.Path.Combine(new string[] { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Office", "PowerPoint.officeUI" }));
                    }

                    ReleaseComObjects();
                }
                #endregion
            }
            catch (COMException acomEx)
            {
                // A COMException with this exact error code is ignored silently. Any other COM
                // error is rethrown with its message.
                if (acomEx.ErrorCode != Convert.ToInt32("-2147188160"))
                    throw new Exception(String.Format("Failed on LMSO_Close, COMException: {0}", acomEx.Message));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public override void LMSO_SetSizeWindows(InstructionPanePositionMode PositionMode, System.Windows.Window win, bool bActivateWindow)
        {
            // The base class runs first. The PowerPoint window is only handled when
            // LMSO_ShowWindowApp returns true.
            base.LMSO_SetSizeWindows(PositionMode, win, bActivateWindow);

            if (LMSO_ShowWindowApp())
            {
                //Transformar a DPIS

                System.Windows.PresentationSource source = System.Windows.PresentationSource.FromVisual(win);
                double screenHeight = 0;
                double screenWidth = 0;
                LMSOSysTools.GetSizeOfficeWindow(PositionMode, win, ref screenWidth, ref screenHeight);
                double dpiPixelsHorizontal = 0;
                double dpiPixelsvertical = 0;
                if (source != null)
                {
                    // The WPF device transform scale times 96 gives the DPI. For example, 150%
                    // scaling gives 1.5 × 96 = 144.
                    dpiPixelsHorizontal = 96 * source.CompositionTarget.TransformToDevice.M11;
                    dpiPixelsvertical = 96 * source.CompositionTarget.TransformToDevice.M22;
                }

                ppt.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                
                #region // ? Refactored Function for Restore WindowMinimized
                System.Diagnostics.Stopwatch oWatch = System.Diagnostics.Stopwatch.StartNew();
                // Setting the window state is retried in a loop for up to ten seconds, until
                // PowerPoint reports a normal (not minimised or maximised) window.
                while (ppt.WindowState != Microsoft.Office.Interop.PowerPoint.PpWindowState.ppWindowNormal && oWatch.ElapsedMilliseconds < 10000) { ppt.WindowState = Microsoft.Office.Interop.PowerPoint.PpWindowState.ppWindowNormal; }
                oWatch.Stop(); oWatch = null;
                #endregion

                // Position and size are applied only if the normal state was reached. If not, the
                // window is left as it is.
                if (ppt.WindowState == Microsoft.Office.Interop.PowerPoint.PpWindowState.ppWindowNormal)
                {
                    ppt.Top = 0;
                    ppt.Left = 0;
                    // Pixels are turned into points as pixels × 72 / DPI. For example, 1920 px at
                    // 144 DPI gives 960 points.
                    ppt.Width = (float)screenWidth * (float)72 / (float)dpiPixelsHorizontal;
                    ppt.Height = (float)screenHeight * (float)72 / (float)dpiPixelsvertical;
                }

                if (bActivateWindow)
                {
                    InspectWindows.ActivateWindow(new IntPtr(ppt.HWND));
                }
            }
        }
        private bool CheckInitialConfiguration()
        {
            // The method always returns true.
            return true;
        }
        private void AccessVBOM()
        {
            try
            {
                // Reading VBProject throws when Office settings block programmatic access to the
                // VBA project. That failure is reported as a KO validation with the exception
                // message.
                var project = wordDoc.VBProject;
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.KO, ex.Message);
            }
        }
    }
}
