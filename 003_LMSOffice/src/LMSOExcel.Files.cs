/*
 * Runs the Excel side of an exam session through COM automation. It opens a created file for
 * validation, handling its open password and sheet protection, and repoints external links in a
 * template workbook before start. It also restores regional-format registry values and reports
 * whether Excel is busy, which includes a forbidden-window check in competition mode. Other
 * members save and list the open workbooks, copy a workbook's sheets into a new one, change the
 * window state and release COM references. Most members work on the shared `excel` application
 * object, so it must be set before they run. `sFormatsRegistryOriginal` is filled by
 * `LoadExerciseStatus` and later read by `RestoreRegistryValues`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms.VisualStyles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json.Linq;
using LMSOffice.ExerciseStatus;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        /// <summary>
        /// Window class names and titles that, in competition mode, make RunValidation return false
        /// when any of them is found on screen; a null array throws inside RunValidation, which
        /// catches it and returns true.
        /// </summary>
        public LMSOWindow[] WindowsToCheck { get; set; }

        /// <summary>
        /// Pipe-separated name=value pairs of regional-format registry values, for example
        /// "iNegCurr=1|...", which RestoreRegistryValues writes back one by one.
        /// </summary>
        public string sFormatsRegistryOriginal;

        /// <summary>
        /// CreativeLoadFileToValidate is used only when file to process was created.
        /// </summary>
        /// <param name="sFile">Full Path of file to validate</param>
        /// <returns>Description Reason if something is wrong</returns>
        public override string CreativeLoadFileToValidate(string sFile)
        {
            // Stays empty on success; otherwise it holds the message of whatever exception stopped
            // the load.
            string sReasonMissedValidation = string.Empty;
            try
            {
                // Flattens the validations of every exam question into one list so the checks
                // below can search them all at once.
                List<LMSOValidation> validations = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();
                // if we have validation 1919 we will launch excel with this password :)
                if (validations.Where(x => x.ExcelValidation == LMSOExcelVal.Off16_CreCheckPasswordProtectFile).Count() > 0)
                {
                    // Takes the "password" parameter of the first matching validation; if that key
                    // is absent, the lookup throws and the message is returned as the reason.
                    string sPassword = validations.Where(x => x.ExcelValidation == LMSOExcelVal.Off16_CreCheckPasswordProtectFile).First().Parameters["password"];
                    // Passes the same password as both the open password and the write-reservation
                    // password, with ReadOnly false, IgnoreReadOnlyRecommended true and Editable
                    // true.
                    excel.Workbooks.Open((object)sFile, Type.Missing, false, Type.Missing, sPassword, sPassword, true, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // A wrong password makes Open throw before this line, so reaching it means the
                    // file opened with the expected password.
                    validations.Where(x => x.ExcelValidation == LMSOExcelVal.Off16_CreCheckPasswordProtectFile).First().bCorrect = true;
                }
                else
                    excel.Workbooks.Open((object)sFile);

                // if we have validation 1918 we will release workbook sheets protnection clicked

                if (validations.Where(x => x.ExcelValidation == LMSOExcelVal.Off16_CreCheckProtectSheet).Count() > 0)
                {
                    // Workbooks[1] is the first open workbook, which is taken to be the file just
                    // opened.
                    foreach (Excel.Worksheet sheet in excel.Workbooks[1].Worksheets)
                    {
                        if (sheet.ProtectContents)
                        {
                            // Unprotect is called with no password; if Excel refuses, the
                            // exception ends the loop and its message becomes the returned reason.
                            sheet.Unprotect(Type.Missing);
                            // The validation is marked correct once at least one sheet was found
                            // protected.
                            validations.Where(x => x.ExcelValidation == LMSOExcelVal.Off16_CreCheckProtectSheet).First().bCorrect = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                sReasonMissedValidation = e.Message;
            }
            return sReasonMissedValidation;
        }

        /// <summary>
        /// LMSO_PerformInitialActionsBeforeStartApp prepare questions before open target app
        /// </summary>
		public override void LMSO_PerformInitialActionsBeforeStartApp(List<LMSOTemplates> Templates)
        {
            // Writes the string "0" to the Windows regional setting iNegCurr, which controls the
            // negative currency format, before Excel starts.
            Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "iNegCurr", 0, RegistryValueKind.String);

            // if we need to fix template files
            List<LMSOValidation> validations = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();
            // Only the WorkbookName of the first external-link validation is used, even when
            // several are present.
            if (validations.Where(x => x.ExcelValidation == LMSOExcelVal.ExternalLinkFormula || x.ExcelValidation == LMSOExcelVal.ExternalLinkValue || x.ExcelValidation == LMSOExcelVal.ExternalLinkUpdate).Count() > 0)
            {

                string sWorkBookName = validations.Where(x => x.ExcelValidation == LMSOExcelVal.ExternalLinkFormula || x.ExcelValidation == LMSOExcelVal.ExternalLinkValue || x.ExcelValidation == LMSOExcelVal.ExternalLinkUpdate).First().Parameters["WorkbookName"];
                string sPath = Path.Combine(sMyTemplatesFilesPath, sWorkBookName);
                // If the named template workbook is not in the templates folder, nothing is
                // changed.
                if (File.Exists(sPath))
                {
                    // Uses a separate Excel instance, not the shared `excel` object, and quits it
                    // when done.
                    Excel.Application app = new Excel.Application();
                    app.Workbooks.Open(sPath);
                    foreach (object linkSource in app.ActiveWorkbook.LinkSources(XlLink.xlExcelLinks) as Array)
                    {
                        string sOldLinkPath = linkSource.ToString();
                        // Keeps only the text after the last backslash: "C:\old\Prices.xlsx" gives
                        // "Prices.xlsx", and a path with no backslash is kept whole because
                        // LastIndexOf returns -1.
                        string sFileName = sOldLinkPath.Substring(
                            sOldLinkPath.LastIndexOf(@"\") + 1, sOldLinkPath.Length - (sOldLinkPath.LastIndexOf(@"\") + 1)
                        );
                        // Each link is repointed to a file with the same name inside the templates
                        // folder.
                        app.ActiveWorkbook.ChangeLink(                            
                            linkSource.ToString(),
                            Path.Combine(sMyTemplatesFilesPath, sFileName),
                            XlLinkType.xlLinkTypeExcelLinks
                        );
                    }
                    app.ActiveWorkbook.Save();
                    // Marking the workbook saved keeps Close from showing a save prompt.
                    app.ActiveWorkbook.Saved = true;
                    app.ActiveWorkbook.Close();
                    app.Quit();
                }
            }
        }

        public void RestoreRegistryValues()
        {
            // An empty string means no values were captured, so nothing is restored.
            if (sFormatsRegistryOriginal != "")
            {
                List<string> registries = new List<string>(sFormatsRegistryOriginal.Split('|'));
                foreach (string sValue in registries)
                {
                    // The text before the first '=' is the value name and the text after it is the
                    // value, so an entry without '=' throws.
                    Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", sValue.Split('=')[0], sValue.Split('=')[1], RegistryValueKind.String);
                }
            }
        }

        public override bool AppIsBusy()
        {
            bool bIsBusy = false;
            try
            {
                // Checks every running process named excel and stops at the first one whose
                // windows report a modal state.
                foreach (var process in Process.GetProcessesByName("excel"))
                {
                    try
                    {
                        // An error on one process is ignored, and that process counts as not busy.
                        bIsBusy = LMSOfficeModalCheckerV2.AppIsBusy(process.MainWindowHandle, process.Id);
                    }
                    catch (Exception)
                    {
                        
                    }
                    if (bIsBusy)
                        break;
                }
                // When no modal state was found, Excel still counts as busy if RunValidation
                // reports a forbidden window.
                if (!bIsBusy)
                    bIsBusy = !RunValidation();
            }
            catch (Exception ex)
            {
                // Reports the failure through the validation event and returns the busy value
                // reached before the error.
                LMSO_ValidationPerformed_Event(LMSOEnums.LMSOValidationEstatus.Error, string.Format("Failed on AppIsBusy (Word): {0}", ex.Message));
            }
            return bIsBusy;
        }

        public void ReleaseComObjects()
        {
            try
            {
                // Waits for Excel to exit before releasing its COM references.
                WaitForExitApplication();
                if (excelWB != null)
                {
                    Marshal.ReleaseComObject(excelWB);
                }
                if (excel != null)
                {
                    Marshal.ReleaseComObject(excel);
                }
                // Nulling the fields makes later null checks skip these objects.
                excelWB = null;
                excel = null;
            }
            catch
            {

            }
            finally
            {
                try
                {
                    // Collecting and waiting for finalizers lets the runtime free any COM wrappers
                    // that are still held.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch { }                
            }
        }

        public override void LMSO_ChangeWindowState(LMSOEnums.OfficeWindowState WindowState)
        {
            try
            {
                if (excel != null)
                {
                    // The stopwatch caps the retries at 10 seconds.
                    Stopwatch sw = Stopwatch.StartNew();
                    switch (WindowState)
                    {
                        case LMSOEnums.OfficeWindowState.Normal:
                            // Keeps setting the state until Excel reports it or 10000 ms have
                            // passed.
                            while (excel.WindowState != Excel.XlWindowState.xlNormal && sw.ElapsedMilliseconds < 10000)
                                excel.WindowState = Excel.XlWindowState.xlNormal;
                            sw.Stop();
                            sw = null;
                            break;
                        case LMSOEnums.OfficeWindowState.Minimized:
                            while (excel.WindowState != Excel.XlWindowState.xlMinimized && sw.ElapsedMilliseconds < 10000)
                                excel.WindowState = Excel.XlWindowState.xlMinimized;
                            sw.Stop();
                            sw = null;
                            break;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        public override void GetOpenFiles(List<ExerciseStatus.FileStatus> files)
        {
            // Excel collections are 1-based, so i runs from 1 to Count.
            for (int i = 1; i <= excel.Workbooks.Count; i++)
            {
                Excel.Workbook workbook = excel.Workbooks[i];
                bool pdf;
                bool isPdf = pdf = Path.GetExtension(workbook.FullName).ToLower() == ".pdf";
                bool uiVisible = workbook.Windows[1].Visible;
                // File existence is read before any save below, so a workbook first written by
                // SaveAs is still reported as not existing.
                bool fileExist = File.Exists(workbook.FullName);

                if (fileExist && !isPdf)
                    workbook.Save();

                // A hidden workbook with no file on disk is saved under a 32-hex-character random
                // name in the projects folder.
                if (!uiVisible && !File.Exists(workbook.FullName))
                {
                    workbook.SaveAs(Path.Combine(sMyProjectsFilesPath, Guid.NewGuid().ToString("N")));
                }

                FileStatus.AddFileInfo(
                    this,
                    files,
                    i,
                    workbook.FullName,
                    FileStatus.CheckDirectoryBase(this, workbook.FullName),
                    true,
                    workbook.Saved, 
                    uiVisible, 
                    fileExist
                );
            }
        }

        public override void CopyFileContent(string fileName)
        {
            // Opens the source read-only and copies each sheet's used range into a new workbook,
            // which is left open.
            Excel.Workbook oldWorkbook = excel.Workbooks.Open(fileName, ReadOnly: true);
            Excel.Workbook newWorkbook = excel.Workbooks.Add();
            int sheetsNumber = oldWorkbook.Worksheets.Count;
            // Right after Open, the application's active sheet is the source workbook's active
            // sheet.
            int SheetToActivate = ((Excel.Worksheet)oldWorkbook.Application.ActiveSheet).Index;
            if (oldWorkbook.Worksheets.Count >= 2)
            {
                for (int i = 1; i <= oldWorkbook.Worksheets.Count; i++)
                {
                    Excel.Worksheet oldSheet = oldWorkbook.Sheets[i];
                    oldSheet.UsedRange.Copy();
                    // The first sheet is pasted into the new workbook's existing first sheet with
                    // the source theme; every later sheet is added at the end and filled with a
                    // plain Paste.
                    if (oldSheet.Index == 1)
                    {
                        newWorkbook.Sheets[1].PasteSpecial(Excel.XlPasteType.xlPasteAllUsingSourceTheme);
                        newWorkbook.Sheets[1].Name = oldSheet.Name;
                    }
                    else
                    {
                        newWorkbook.Sheets.Add(After: newWorkbook.Worksheets[newWorkbook.Worksheets.Count]).Paste();
                        newWorkbook.Sheets[SheetToActivate].Activate();
                        // Naming by i matches the sheet just added when the new workbook starts
                        // with a single sheet.
                        newWorkbook.Sheets[i].Name = oldSheet.Name;
                    }
                }
            }
            else
            {
                // With a single sheet, only the used range is copied and the sheet name is not.
                oldWorkbook.Worksheets[1].UsedRange.Copy();
                newWorkbook.Worksheets[1].PasteSpecial(Excel.XlPasteType.xlPasteAllUsingSourceTheme);
            }
            oldWorkbook.Close(Excel.XlSaveAction.xlDoNotSaveChanges);
        }

        public override void LoadExerciseStatus(ExerciseStatus.ExerciseInfo exerciseStatus)
        {
            base.LoadExerciseStatus(exerciseStatus);
            // Keeps the saved registry snapshot so RestoreRegistryValues can write it back later.
            sFormatsRegistryOriginal = exerciseStatus.ExcelStatus.sFormatsRegistryOriginal;
        }

        public override void OpenFile(string filePath, bool visible, bool saved)
        {
            // Makes every window of the opened workbook visible.
            foreach (Excel.Window w in excel.Workbooks.Open(filePath).Windows)
            {
                w.Visible = true;
            }
        }

        public override string[] GetStudentFiles()
        {
            List<string> pathList = new List<string>();
            try
            {
                foreach (Excel.Workbook wDoc in excel.Workbooks)
                {
                    // Lists only workbooks that exist on disk and are not PDFs; if an error
                    // occurs, the paths gathered so far are returned.
                    if (File.Exists(wDoc.FullName) && Path.GetExtension(wDoc.FullName).ToLower() != ".pdf")
                    {
                        pathList.Add(wDoc.FullName);
                    }
                }
            }
            catch (Exception)
            {
            }            
            return pathList.ToArray();
        }

        /// <summary>
        /// Returns false only in competition mode and only when a window from WindowsToCheck is
        /// found; outside competition mode or on any error it returns true.
        /// </summary>
        public bool RunValidation()
        {
            try
            {
                if (ExamAdditionalInfo?.bMOSCompetition ?? false)
                {
                    foreach (var window in WindowsToCheck)
                    {
                        Debug.WriteLine($"CheckWindow: {window.ClassName} Title: {window.Title}");
                        // The first window found ends the check with false.
                        if (InspectWindows.FindWindowByClassName(window.ClassName, window.Title) != IntPtr.Zero)
                        {
                            return false;
                        }
                    }
                }
                else
                    return true;
            }
            catch (Exception)
            {                
            }
            return true;
        }
    }
}
