/*
 * Drives an Excel instance over COM for a set of questions: it prepares Excel, the user's template
 * and theme files and registry options before work starts, opens the needed workbooks, and runs
 * each question's validations against a chosen workbook. Workbook events keep work inside this
 * instance: a close is refused and the windows hidden unless a flag or a file-related validation
 * allows it, and the timer tick moves workbooks found in other Excel processes into this one.
 * LMSO_PerformInitialActions raises bCloseAllDocuments while it runs so its own closes are not
 * refused, and LMSO_Close shuts Excel down at most once and restores saved settings.
 */
using System;
using LMSOEnums;
using Microsoft.Win32;
using LMSOHelpers;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Windows.Media;
using System.Diagnostics;
using System.Linq;
using Microsoft.Office.Core;
using LMSOffice.Properties;
using Newtonsoft.Json;
using System.Security.Principal;
using LMSOExcelValidations = LMSOffice.LMSOExcelVal;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        #region Properties

        /// <summary>
        /// Timer to configure windows.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer CheckOtherExcelInstanceTimer { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Stops the timer so CheckOtherExcelInstanceTimer_Tick stops moving workbooks from other
        /// Excel processes into this instance.
        /// </summary>
        public void StopExcelAppRetriever()
        {
            CheckOtherExcelInstanceTimer.Stop();
        }
        /// <summary>
        /// On each tick, checks every process named "excel" and moves the active workbook of any
        /// other Excel instance into the controlled one. The other instance is closed, so the
        /// student keeps working in the instance the validations inspect.
        /// </summary>
        private void CheckOtherExcelInstanceTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                //Look for other current instances for use the current one 
                //(maybe the current document was opened manually)
                foreach (Process p in Process.GetProcessesByName("excel"))
                {
                    // A new retriever per process, so each process's Excel application is looked
                    // up through its main window handle.
                    LMSOExcelAppRetriever oWordAppRetr = new LMSOExcelAppRetriever();
                    oWordAppRetr.ExcelApplicationRetriever((int)p.MainWindowHandle);
                    // Skips the controlled instance itself; only a different Excel application is
                    // taken over.
                    if (excel.Equals(oWordAppRetr.ExcelInstance)==false)
                    {
                        // Needs a workbook with a full path, because that path is reopened below;
                        // an unsaved new workbook in another instance is left alone.
                        if(oWordAppRetr.ExcelInstance != null && oWordAppRetr.ExcelInstance.ActiveWorkbook != null &&  !string.IsNullOrEmpty(oWordAppRetr.ExcelInstance.ActiveWorkbook.FullName) )
                        {
                            // The path is read before closing, since the workbook object cannot be
                            // queried after Close.
                            string sActiveWorkbook = oWordAppRetr.ExcelInstance.ActiveWorkbook.FullName;
                            // Close(true) saves changes first, so edits made in the other instance
                            // are kept when the file is reopened here.
                            oWordAppRetr.ExcelInstance.ActiveWorkbook.Close(true);
                            oWordAppRetr.ExcelInstance.Quit();
                            oWordAppRetr = null;

                            // Made visible and normal before opening, so the reopened workbook
                            // appears to the user instead of in a hidden or minimized window.
                            excel.Visible = true;
                            excel.WindowState = XlWindowState.xlNormal;
                            excel.Workbooks.Open(sActiveWorkbook);
                        }
                    }

                }
            }
            catch(Exception ex)
            {
                // Errors are reported as a validation error instead of thrown, so one failing
                // process does not stop the timer.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on CheckOtherExcelInstanceTimer_Tick: {0}", ex.Message));
            }
        }

        #region Events

        /// <summary>
        /// Adding a sheet runs the same restore step as opening a workbook; failures are reported,
        /// not thrown.
        /// </summary>
        private void excel_WorkbookNewSheet(Workbook Wb, object Sh)
        {
            try
            {
                LMSOExcel_RestoreWorkbook(Wb);
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on excel_WorkbookNewSheet, Error: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Decides whether a workbook may close. The close is refused unless bCloseAllDocuments is
        /// set or some question has a validation that needs the workbook closed, saved or reopened
        /// in another form. A refused workbook has its windows hidden and its path recorded in
        /// DocumentsWithAttemptsToClose.
        /// </summary>
        private void excel_WorkbookBeforeClose(Workbook Wb, ref bool Cancel)
        {
            try
            {
                // Default: refuse the close unless all documents are being closed, as in
                // LMSO_PerformInitialActions.
                Cancel = (bCloseAllDocuments==false);
                // Gathers the validations of every question so the check below covers the whole
                // question set, not only the current question.
                List<LMSOValidation> lValidations = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();

                if (!bCloseAllDocuments)
                {
                    // Any single validation of these kinds is enough to allow every close, because
                    // these checks need the student to save, close or change the file.
                    if (
                        lValidations.Where(x =>
                            x.ExcelValidation == LMSOExcelValidations.SaveWorkbookAsTemplate ||
                            x.ExcelValidation == LMSOExcelValidations.SetDefaultWorkbookTemplate ||
                            x.ExcelValidation == LMSOExcelValidations.SetDefaultWorksheetTemplate ||
                            x.ExcelValidation == LMSOExcelValidations.SaveWorkbookAsMacroEnabled ||
                            x.ExcelValidation == LMSOExcelValidations.SaveWorkbookInOtherFormat ||
                            x.ExcelValidation == LMSOExcelValidations.AccessVBOMWindowsOn ||
                            x.ExcelValidation == LMSOExcelValidations.IsWorkbookClosed ||
                            x.ExcelValidation == LMSOExcelValidations.IsActiveDocument ||
                            x.ExcelValidation == LMSOExcelValidations.IsWorkbookSavedAs ||
                            x.ExcelValidation == LMSOExcelValidations.CheckWorkbookSavedAsPdf ||
                            x.ExcelValidation == LMSOExcelValidations.CheckWorkbookFileFormat
                        ).Count() > 0)
                    {
                        Cancel = false;
                    }
                }
                // Only a refused close goes further; an allowed close returns without touching the
                // windows.
                if (Cancel == true)
                {
                    // An unsaved workbook triggers a warning. Its text is built as first and
                    // second message on one line, then the third and fourth each after a blank
                    // line.
                    if (Wb.Saved == false)
                    {
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationIncorrect, string.Format("{1} {2}{0}{0}{3}{0}{0}{4}",Environment.NewLine, Selravel.ValidationsCloseFileExcel, Selravel.ValidationsCloseFile1, Selravel.ValidationsCloseFile2, Selravel.ValidationsCloseFile3));
                        // If the user answered No to the last message box, the workbook is left as
                        // is: close refused, windows visible, nothing recorded.
                        if (LastMessageBoxResult == MessageBoxResult.No)
                        {
                            return;
                        }
                    }
                    //In Word we minimize and show the screen, here we cant.
                    foreach (Microsoft.Office.Interop.Excel.Window WndWindow in Wb.Windows)
                    {
                        // Hiding each window makes the workbook look closed while it stays open
                        // for validation; ShowAllDocuments makes them visible again.
                        WndWindow.Visible = false;
                    }
                    // Records each path once. The test uses Contains, so an entry that already
                    // holds this path as part of a longer string also counts as present.
                    if (DocumentsWithAttemptsToClose.Where(sDoc => sDoc.Contains(Wb.FullName)).Count() == 0)
                    {
                        DocumentsWithAttemptsToClose.Add(Wb.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, errors here are rethrown wrapped with the method
                // name.
                throw new Exception(string.Format("Failed on excel_WorkbookBeforeClose: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Each opened workbook runs the restore step; failures are reported as a validation error.
        /// </summary>
        private void excel_WorkbookOpen(Workbook Wb)
        {
            try
            {
                LMSOExcel_RestoreWorkbook(Wb);
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on excel_WorkbookOpen, Error: {0}", ex.Message));
            }
        }

        #endregion Events

        /// <summary>
        /// Excel windows are not hidden here; closed-but-hidden workbooks are handled per window in
        /// excel_WorkbookBeforeClose.
        /// </summary>
        public override void HideAllDocuments()
        {
        }

        /// <summary>
        /// Shows through the base class first, then makes every window of every open workbook
        /// visible. This undoes the per-window hiding done when a close is cancelled. Errors are
        /// swallowed.
        /// </summary>
        public override void ShowAllDocuments()
        {
            try
            {
                base.ShowAllDocuments();
                if (excel != null && excel.Workbooks.Count > 0)
                {
                    foreach (Workbook wBook in excel.Workbooks)
                    {
                            foreach (Microsoft.Office.Interop.Excel.Window wWindow in wBook.Windows)
                            {
                                wWindow.Visible = true;
                            }
                    }
                    
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// This method convert punts to differents units measures.
        /// </summary>
        /// <param name="Measure">Measure</param>
        public string ConvertUnists(float Measure, int DecimalsToRound)
        {
            string sResult = "";
            switch (Language)
            {
                case LMSOEnumLanguages.ESN:
                    // 72 / 2.54 is about 28.35 points per centimetre.
                    sResult = Math.Round((Measure / (72f / 2.54f)), DecimalsToRound).ToString(NumberFormat);
                    break;
                case LMSOEnumLanguages.ING:
                    sResult = Math.Round((Measure / (72f / 1)), DecimalsToRound).ToString(NumberFormat);
                    break;
                default:
                    break;
            }
            return sResult;
        }

        /// <summary>
        /// Shuts Excel down once; bApplicationClosed makes later calls do nothing. The order
        /// matters: base close, close every workbook without saving, quit, restore the toolbar
        /// file, release COM objects, then restore registry values.
        /// </summary>
        public override void LMSO_Close(bool throwExceptionIfError)
        {
            try
            {
                if (bApplicationClosed == false)
                {
                    base.LMSO_Close(throwExceptionIfError);
                    foreach (object objAux in excel.Workbooks) //Accediendo al close al principio no accede a los workbooks, por eso primero se cierran los workbooks.
                    {
                        ((Workbook)objAux).Close(false);
                    }
                    // Turns the recent-files list back on before quitting so the setting Excel
                    // keeps is the normal one.
                    excel.DisplayRecentFiles = true;
                    excel.Quit();
                    bApplicationClosed = true;
                    if (bRestoreQuickAccessToolbar == true)
                    {
                        // Waits three seconds after Quit so Excel has time to exit before its
                        // Excel.officeUI file is restored under the local application data folder.
                        Thread.Sleep(3000);
                        LMSOSysTools.RestoreFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString(), "Microsoft", "Office", "Excel.officeUI"));
                    }
                    // COM references are released only after Quit, because the calls above still
                    // use the application object.
                    ReleaseComObjects();
                    RestoreRegistryValues();
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the method name, so the caller's
                // throwExceptionIfError choice does not cover errors raised here.
                throw new Exception(string.Format("Failed on LMSO_Close: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Places the Excel window at the top-left of the screen, sized to the area
        /// LMSOSysTools.GetSizeOfficeWindow leaves beside the instruction window, and can bring it
        /// to the front.
        /// </summary>
        public override void LMSO_SetSizeWindows(InstructionPanePositionMode PositionMode, System.Windows.Window win, bool bActivateWindow)
        {
            base.LMSO_SetSizeWindows(PositionMode,win, bActivateWindow);

            //Get dots per inch of screen 
            PresentationSource source = PresentationSource.FromVisual(win);
            // Filled in pixels by GetSizeOfficeWindow for the chosen position mode.
            double screenWidth = 0;
            double screenHeight = 0;
            LMSOSysTools.GetSizeOfficeWindow(PositionMode, win, ref screenWidth, ref screenHeight);

            double dpiX = 0, dpiY=0;

            if (source != null)
            {
                // WPF's device transform scales from 96 units per inch, so a scale of 1.25 gives
                // 120 dpi.
                dpiX = 96.0 * source.CompositionTarget.TransformToDevice.M11;
                dpiY = 96.0 * source.CompositionTarget.TransformToDevice.M22;
            }

            // Excel must be visible before its window state can be set; a minimized or maximized
            // window ignores size changes.
            excel.Visible = true;
            Stopwatch oWinStateExcelStopwatch = System.Diagnostics.Stopwatch.StartNew();
            // Keeps setting the normal state until Excel reports it or ten seconds pass, because
            // Excel may not take the new state on the first call.
            while ( excel.WindowState != XlWindowState.xlNormal && oWinStateExcelStopwatch.ElapsedMilliseconds < 10000)
            {
                excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;
            }
            oWinStateExcelStopwatch.Stop();
            oWinStateExcelStopwatch = null;

            // Size is applied only if the normal state was reached; otherwise the window keeps its
            // size.
            if (excel.WindowState == XlWindowState.xlNormal)
            {
                excel.Top = 0;
                excel.Left = 0;
                // Excel measures in points, so pixels are turned into points: 1920 pixels at 96
                // dpi give 1920 * 72 / 96 = 1440 points.
                excel.Width = (screenWidth * 72) / dpiX;
                excel.Height = (screenHeight * 72) / dpiY;
            }

            if (bActivateWindow)
            {
                // Activates by the Excel main window handle so keyboard focus moves to Excel.
                InspectWindows.ActivateWindow(new IntPtr(excel.Hwnd));
            }
        }

        /// <summary>
        /// Currently always passes, so LMSO_PerformInitialActions always goes on past its
        /// configuration check.
        /// </summary>
        private bool CheckInitialConfiguration()
        {
            return true;
        }

        /// <summary>
        /// Reads the VBA project of wordDoc; if Excel refuses access, the error text is sent as a
        /// validation error.
        /// </summary>
        private void AccessVBOM()
        {
            try
            {
                object vbProject = wordDoc.VBProject;
            }
            catch(Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, ex.Message);
                return;
            }
        }

        #endregion Methods

        /// <summary>
        /// Runs one validation for a question. After the base step and the RunValidation gate it
        /// marks v as under review, records open workbook names, picks the target workbook from
        /// v.iDocNumber, and passes the question and validation to each validation family in a
        /// fixed order.
        /// </summary>
        public override void LMSO_Validate(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                base.LMSO_Validate(Question, v);

                // When RunValidation says no, v is left unmarked and no family is called.
                if (!RunValidation())
                    return;
                v.bReviewing = true;

                CheckOpenedDocuments();
                // Excel workbook indexes start at 1. null picks the first workbook, 0 the active
                // one, 1 to Count that workbook, and a larger number clears excelWB so the
                // families see no workbook. With no workbooks open, excelWB keeps its earlier
                // value.
                if (v.iDocNumber==null && excel.Workbooks.Count > 0) //if the number of document is not specified the first workbook is set.
                {
                    excelWB = (Workbook)excel.Workbooks[1];
                }
                else if (v.iDocNumber==0 && excel.Workbooks.Count > 0)
                {
                    excelWB = excel.ActiveWorkbook;
                }
                else if (v.iDocNumber <= excel.Workbooks.Count && excel.Workbooks.Count > 0)
                {
                    excelWB = (Workbook)excel.Workbooks[v.iDocNumber.Value];
                }
                else if (v.iDocNumber > excel.Workbooks.Count && excel.Workbooks.Count > 0)
                {
                    excelWB = null;
                }
                
                CheckDocumentMethods();
                // Every family gets the same question and validation; each decides on its own
                // whether the validation is one it handles.
                LMSOExcel_Core(Question, v);
                LMSOExcel_Expert(Question, v);
                LMSOExcel_Core2(Question, v);
                LMSOExcel_Core2016(Question, v);
                LMSOExcel_Expert2016(Question, v);
                LMSOExcel_Associate2019(Question, v);

            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // These two COM error codes are ignored without a report; any other COM error
                // becomes a validation error.
                if (ex.ErrorCode != -2147418111)
                {
                    if (ex.ErrorCode != -2146823683)
                    {
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_Validate, COMException error: {0}", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, String.Format("Failed on LMSO_Validate, Error: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Adds the name of each open workbook to OpenedDocuments once. Names are compared without
        /// the folder, so two files named alike in different folders count as one. Errors are
        /// ignored.
        /// </summary>
        public void CheckOpenedDocuments()
        {
            try
            {
                foreach (Workbook wBook in excel.Workbooks)
                {
                    if(OpenedDocuments.Where(sDoc=>sDoc==wBook.Name).Count()==0)
                    {
                        OpenedDocuments.Add(wBook.Name);
                    }
                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Walks the workbook indexes 1 to Count; a COM failure while reading the count is reported
        /// as a validation error.
        /// </summary>
        public void CheckDocumentMethods()
        {
            try
            {
                for (int i = 1; i <= excel.Workbooks.Count; i++)
                {
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("CheckDocumentMethods: {0}", ex.Message));
            }
        }

        #region Methods that should be implemented in classes that inherit from LMSOOffice

        /// <summary>
        /// Pauses half a second each time a workbook opens or gets a new sheet. The two listed COM
        /// error codes are ignored, other COM errors are rethrown as they are, and any other error
        /// is wrapped with the method name.
        /// </summary>
        private void LMSOExcel_RestoreWorkbook(Workbook wbAux)
        {
            try
            {
                Thread.Sleep(500);
            }
            catch (System.Runtime.InteropServices.COMException COMex)
            {
                if (COMex.ErrorCode != -2147418111)
                {
                    if (COMex.ErrorCode != -2146823683)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSOExcel_RestoreDocument: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Prepares Excel before the questions start and returns true unless
        /// CheckInitialConfiguration fails. It opens copies of marker templates, auto-opens the
        /// rest, and for each validation kind present changes an Excel option, a registry value or
        /// deletes a user file the student is meant to create. When several validations share a
        /// kind, only the first one's parameters are used.
        /// </summary>
        public override bool LMSO_PerformInitialActions(List<LMSOTemplates> Templates, bool openFiles)
        {
            try
            {
                base.LMSO_PerformInitialActions(Templates, openFiles);
                if (!CheckInitialConfiguration())
                    return false;
                
                // One list of all questions' validations drives every check below.
                List<LMSOValidation> lValidations = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();

                // Set for the whole method and cleared in finally, so excel_WorkbookBeforeClose
                // lets the template workbooks closed here actually close.
                bCloseAllDocuments = true;
                if (openFiles)
                {

                    //Open files for markers
                    foreach (var Validation in lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.DataOPEN).OrderBy(validation => validation.iNumberQuestion))
                    {
                        // Templates are read from the templates folder beside the parent of
                        // sMyProjectsFilesPath.
                        Workbook wbOpensFile = (Workbook)excel.Workbooks.Open(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, Validation.Parameters["TemplateToOpen"]));
                        // Copy with no target puts the sheets into a new workbook, so the student
                        // works on an unsaved copy and the template file stays as it is.
                        wbOpensFile.Worksheets.Copy();

                        wbOpensFile.Close(SaveChanges: XlSaveAction.xlDoNotSaveChanges);
                        // The opened template is dropped from Templates, matched without regard to
                        // case, so the auto-open loop below does not open it a second time. The
                        // caller's list is changed.
                        LMSOTemplates TemplateAux3 = Templates.FirstOrDefault(TemplateAux2 => TemplateAux2.sTemplate.Equals(Validation.Parameters["TemplateToOpen"], StringComparison.OrdinalIgnoreCase));
                        if (TemplateAux3 != null)
                        {
                            Templates.Remove(TemplateAux3);
                        }
                    }

                    foreach (LMSOTemplates TemplateAux in Templates.Where(TemplateAux => TemplateAux.bAutoOpen == true))
                    {
                        excel.Workbooks.Open(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, TemplateAux.sTemplate));
                    }
                }


                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.CreatePivot).Count() > 0)
                {
                    // The Power Pivot add-in is disconnected when a pivot validation is present.
                    object oPivotKeyName = "PowerPivotExcelClientAddIn.NativeEntry.1";
                    excel.COMAddIns.Item(ref oPivotKeyName).Connect =false;
                }


                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.IsValidChartMatchingMatrix).Count() > 0)
                {
                    // A chart template with this name is deleted from the user's chart templates
                    // folder so a later check does not find a file left from before.
                    string sChartFileName = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.IsValidChartMatchingMatrix).First().Parameters["CharTemplateName"];

                    string sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Charts" , sChartFileName +".crtx");
                    if (File.Exists(sPath))
                    {
                        File.Delete(sPath);
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.LMSOSetAutomaticReviewOff).Count() > 0)
                {
                    // Turns off background error checking when automatic review is to be off.
                    excel.ErrorCheckingOptions.BackgroundChecking = false;
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetDefaultWorkbookTemplate).Count() > 0)
                {
                    object sTemplatesDirectory = null;
                    // The personal templates folder is read from the Excel options key of Office
                    // 15.0 or 16.0; for any other version nothing is deleted.
                    if (sInstalledOfficeVersion == "15.0")
                    {
                        sTemplatesDirectory = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\15.0\Excel\Options").GetValue("PersonalTemplates");
                    }
                    else if (sInstalledOfficeVersion == "16.0")
                    {
                        sTemplatesDirectory = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\16.0\Excel\Options").GetValue("PersonalTemplates");
                    }
                    if (sTemplatesDirectory != null)
                    {
                        // The workbook template the student must create is removed beforehand so
                        // its presence later comes from this session.
                        string sTemplateForDelete = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetDefaultWorkbookTemplate).First().Parameters["TemplateName"];
                        string path = Path.Combine(sTemplatesDirectory.ToString(), sTemplateForDelete + ".xltx");
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetDefaultWorksheetTemplate).Count() > 0)
                {
                    // Same lookup and deletion as the workbook template, using the worksheet
                    // template validation's TemplateName.
                    object sTemplatesDirectory = null;
                    if (sInstalledOfficeVersion == "15.0")
                    {
                        sTemplatesDirectory = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\15.0\Excel\Options").GetValue("PersonalTemplates");
                    }
                    else if (sInstalledOfficeVersion == "16.0")
                    {
                        sTemplatesDirectory = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\16.0\Excel\Options").GetValue("PersonalTemplates");
                    }
                    if (sTemplatesDirectory != null)
                    {
                        string sTemplateForDelete = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetDefaultWorksheetTemplate).First().Parameters["TemplateName"];
                        string path = Path.Combine(sTemplatesDirectory.ToString(), sTemplateForDelete + ".xltx");
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                }


                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.AccessVBOMWindowsOff).Count() > 0)
                {
                    // Hides the Developer tab when access to the VBA project must be off.
                    excel.ShowDevTools = false;
                }

                // Trusts programmatic access to the VBA project by writing AccessVBOM as DWORD 1
                // for Office 15.0 or 16.0; only 16.0 also shows the Developer tab.
                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.AccessVBOMWindowsOn || Validation.ExcelValidation == LMSOExcelValidations.GetVisualBasicObject).Count() > 0)
                {
                    if (sInstalledOfficeVersion == "15.0")
                    {
                        Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\15.0\Excel\Security", "AccessVBOM", Convert.ToInt32("1", 16), RegistryValueKind.DWord);
                    }
                    else if (sInstalledOfficeVersion == "16.0")
                    {
                        Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\16.0\Excel\Security", "AccessVBOM", Convert.ToInt32("1", 16), RegistryValueKind.DWord);
                        excel.ShowDevTools = true;
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.ShowChangeIndicator).Count() > 0)
                {
                    excel.DisplayCommentIndicator = XlCommentDisplayMode.xlCommentIndicatorOnly;
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.DataBaseAccess).Count() > 0)
                {
                    // Only in Create or Test mode is the first database-access validation marked
                    // as asynchronous.
                    if (ActionProtocol == ActionTypeProtocol.Create || ActionProtocol == ActionTypeProtocol.Test)
                    {
                        lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.DataBaseAccess).First().bAsynchronousValidation = true;
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetThemeColorScheme).Count() > 0)
                {
                    string sThemeProtectedName = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetThemeColorScheme).First().Parameters["ThemeName"];
                    // Theme colour, font and document theme files with the expected names are
                    // deleted from Excel's templates path so they must be made again in this
                    // session.
                    string sThemeProtectedWordFullName = Path.Combine(excel.TemplatesPath, @"Document Themes\Theme Colors", sThemeProtectedName + ".xml");
                    if (File.Exists(sThemeProtectedWordFullName))
                    {
                        File.Delete(sThemeProtectedWordFullName);
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetThemeColorSchemeOctober).Count() > 0)
                {
                    string sThemeProtectedName = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetThemeColorSchemeOctober).First().Parameters["ThemeName"];
                    string sThemeProtectedWordFullName = Path.Combine(excel.TemplatesPath, @"Document Themes\Theme Colors", sThemeProtectedName + ".xml");
                    if (File.Exists(sThemeProtectedWordFullName))
                    {
                        File.Delete(sThemeProtectedWordFullName);
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetThemeFontSchemeSimple).Count() > 0)
                {
                    string sThemeProtectedName = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetThemeFontSchemeSimple).First().Parameters["FontSchemaName"];
                    string sThemeProtectedWordFullName = Path.Combine(excel.TemplatesPath, @"Document Themes\Theme Fonts", sThemeProtectedName + ".xml");
                    if (File.Exists(sThemeProtectedWordFullName))
                    {
                        File.Delete(sThemeProtectedWordFullName);
                    }
                }

                if (lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetDocumentTheme).Count() > 0)
                {
                    string sThemeProtectedName = lValidations.Where(Validation => Validation.ExcelValidation == LMSOExcelValidations.SetDocumentTheme).First().Parameters["NameThemeS"];
                    string sThemeProtectedWordFullName = Path.Combine(excel.TemplatesPath, @"Document Themes", sThemeProtectedName + ".thmx");
                    if (File.Exists(sThemeProtectedWordFullName))
                    {
                        File.Delete(sThemeProtectedWordFullName);
                    }
                }

            }
            catch (System.Runtime.InteropServices.COMException COMex)
            {
                // The two listed COM error codes are ignored and the method still returns true;
                // other COM errors are rethrown, and other errors wrapped with the method name.
                if (COMex.ErrorCode != -2147418111)
                {
                    if (COMex.ErrorCode != -2146823683)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSO_PerformInitialActions: {0}", ex.Message));
            }
            finally
            {
                bCloseAllDocuments = false;
            }
            return true;
        }

        /// <summary>
        /// Runs the base window-name inspection with null sender and arguments; failures are
        /// reported as validation errors so the timer keeps running.
        /// </summary>
        public override void LMSO_WindowsNameInspectorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                base.LMSO_WindowsNameInspectorTimer_Tick(null, null);
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, String.Format("Failed on LMSO_WindowsNameInspectorTimer_Tick (excel): {0}", ex.Message));
            }
        }

        
        /// <summary>
        /// Opens a file in Excel only if its extension is .xlsx, compared in lower case, and Excel
        /// is running; returns true only when the open call succeeds. The base call runs outside
        /// the try, so its errors reach the caller.
        /// </summary>
        public override bool LMSO_OpenItem(string sFilePath)
        {
            base.LMSO_OpenItem(sFilePath);
            bool bResult = false;
            try
            {
                if (Path.GetExtension(sFilePath).ToLower().Equals(".xlsx") && excel != null)
                {
                    excel.Workbooks.Open(sFilePath);
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, String.Format("Failed on LMSO_OpenItem (Excel): {0}", ex.Message));
            }
            return bResult;
        }
#endregion Methods that should be implemented in classes that inherit from LMSOOffice
    }
}
