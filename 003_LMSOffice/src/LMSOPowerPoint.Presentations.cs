/*
 * Drives a PowerPoint interop application for exam validation: it picks the presentation to
 * evaluate, opens template and student files, reports busy state and the saved state of open
 * files, switches the window state and releases the COM objects. Most public members are overrides
 * called through the LMSOOfficeApp base. Most wrap their COM calls in try/catch, so a failure
 * becomes an Abortar validation event or is swallowed instead of thrown. Most of them work through
 * the shared ppt application field. ReleaseComObjects sets ppt and pptPresentation to null, so any
 * member that reads ppt after it will fail.
 */
namespace LMSOffice
{
    #region Librerias
    using LMSOEnums;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    #endregion

    public partial class LMSOPowerPoint : LMSOOfficeApp
    {
        #region Métodos
        /// <summary>
        /// Establece la presentacion que vamos a usar para la evaluacion
        /// </summary>
        private void SetPresentation(LMSOValidation v)
        {
            // Picks pptPresentation from iDocNumber. Null takes the first presentation, 0 takes
            // the active one, 1..Count takes that 1-based index, and a number above Count sets the
            // field to null. With no open presentations the field keeps its previous value.
            // Example: with 3 open, iDocNumber 2 selects Presentations[2] and 5 yields null.
            try
            {
                // The window handle is stored before the selection, so it is updated even if
                // choosing the presentation throws and the exception is swallowed.
                PptHwnd = new IntPtr(ppt.HWND);

                // Control de no reemplazar una presentacion si no hay uno o mas documentos abiertos
                if (ppt.Presentations.Count > 0 && v.iDocNumber == null)
                { pptPresentation = (Presentation)ppt.Presentations[1]; }
                else if (ppt.Presentations.Count > 0 && v.iDocNumber == 0)
                { pptPresentation = ppt.ActivePresentation; }
                else if (ppt.Presentations.Count > 0 && v.iDocNumber != null && v.iDocNumber <= ppt.Presentations.Count)
                { pptPresentation = (Presentation)ppt.Presentations[(int)v.iDocNumber]; }
                else if (ppt.Presentations.Count > 0 && v.iDocNumber != null && v.iDocNumber > ppt.Presentations.Count)
                { pptPresentation = null; }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opened documents in powerpoint
        /// </summary>
        public void CheckOpenedDocuments()
        {
            try
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Presentation pres in ppt.Presentations)
                {
                    // Adds each presentation name only once, so names left in OpenedDocuments by
                    // earlier calls are not duplicated. The comparison is exact and
                    // case-sensitive.
                    if (OpenedDocuments.Where(sDoc => sDoc == pres.Name).Count() == 0)
                        OpenedDocuments.Add(pres.Name);
                }
            }
            catch (Exception)
            {
            }

        }
        public void CheckDocumentMethods()
        {
            try
            {
                for (int i = 1; i <= ppt.Presentations.Count; i++)
                {
                }
            }
            catch (Exception exc)
            {
                // Any failure while walking the presentations is reported as an Abortar validation
                // event instead of being thrown.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Abortar, string.Format("CheckDocumentMethods: {0}", exc.Message));
            }
        }

        void LMSOPowerPoint_RestorePresentation(Presentation presAux)
        {
            try
            {
                // Pauses for half a second. COM exceptions with the two listed error codes are
                // ignored, other COM errors are rethrown, and any other exception is wrapped with
                // the method name.
                Thread.Sleep(500);
            }
            catch (COMException comExc)
            {
                if (comExc.ErrorCode != -2147418111 && comExc.ErrorCode != -2146823683)
                { throw; }
            }
            catch (Exception exc)
            { throw new Exception(string.Format("Failed on LMSOPowerPoint_RestorePresentation: {0}", exc.Message)); }
        }

        public override bool LMSO_PerformInitialActions(List<LMSOTemplates> Templates, bool openFile)
        {
            bool bResult = true;

            try
            {
                // The base initial actions run first. The PowerPoint configuration check can then
                // end start-up with false before any template is opened.
                base.LMSO_PerformInitialActions(Templates, openFile);

                if (!CheckInitialConfiguration())
                { return false; }

                if (openFile)
                { OpenPresentations(Templates); }
            }
            catch (COMException comExc)
            {
                // COM errors with these two codes are swallowed and the method still returns true;
                // any other COM error propagates to the caller.
                if (comExc.ErrorCode != -2147418111 && comExc.ErrorCode != -2146823683)
                { throw; }
            }
            catch (Exception exc)
            {
                bResult = false;
                // bResult is set to false, but the wrapped exception is thrown, so callers get the
                // exception rather than a false return.
                throw new Exception(string.Format("Failed on LMSO_PerformInitialActions: {0}", exc.Message));
            }
            finally
            {
                // Runs on every exit path, including the early return and thrown exceptions, so
                // bCloseAllDocuments is reset in each case.
                bCloseAllDocuments = false;
            }

            return bResult;
        }

        public void OpenPresentations(List<LMSOTemplates> Templates)
        {
            try
            {
                // Only templates flagged bAutoOpen are opened. The path is built from the parent
                // of sMyProjectsFilesPath: if that path is A\B, a template opens from
                // A\sTemplatesDirectoryName\sTemplate.
                var autoOpen = Templates.Where(TemplateAux => TemplateAux.bAutoOpen);

                // Each template opens editable, keeps its file name, and gets a window.
                foreach (var Template in autoOpen)
                    ppt.Presentations.Open(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, Template.sTemplate),
                         MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
            }
            catch (Exception)
            {
                // If any interop open fails, every auto-open template is launched through the
                // shell. This includes templates the loop above had already opened.
                var autoOpen = Templates.Where(TemplateAux => TemplateAux.bAutoOpen);

                foreach (var Template in autoOpen)
                {
                    Process.Start(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, Template.sTemplate));
                }
            }
        }

        public override void LMSO_WindowsNameInspectorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                base.LMSO_WindowsNameInspectorTimer_Tick(null, null);

                // After the base tick, an Escape keystroke dismisses the prompt, but only when a
                // save prompt is pending and the foreground title is exactly PowerPoint's,
                // compared without case. Clearing the flag means the key is sent once per request.
                if (bCancelQuestionSave  && string.Equals(InspectWindows.GetActiveWindowTitle(), "Microsoft PowerPoint", StringComparison.OrdinalIgnoreCase))
                {
                    System.Windows.Forms.SendKeys.SendWait("{ESC}");
                    bCancelQuestionSave = false;
                }
            }
            catch (Exception exc)
            { LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Abortar, string.Format("Failed on LMSO_WindowsNameInspectorTimer_Tick (power point): {0}", exc.Message)); }
        }

        public bool LMSO_ShowWindowApp()
        {
            bool bResult = true;

            try
            {
                // Returns false when any validation of any exam question is LMSO_ShowWindowApp. It
                // returns true otherwise, and also when the lookup throws, after an Abortar event
                // is raised.
                bResult = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList().
                                        FirstOrDefault(Validation => Validation.PowerPointValidation == LMSOPowerPointVal.LMSO_ShowWindowApp) == null;
            }
            catch (Exception exc)
            { LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Abortar, string.Format("Failed on LMSO_ShowWindowApp (power point): {0}", exc.Message)); }

            return bResult;
        }

        public override bool LMSO_OpenItem(string sFilePath)
        {
            // The base call's result is ignored. Only a .pptx extension, in any letter case, with
            // a live application opens the file and returns true. Example: deck.PPTX opens, while
            // deck.ppt returns false.
            base.LMSO_OpenItem(sFilePath);

            bool bTest = false;
            
            try
            {
                if (Path.GetExtension(sFilePath).ToLower().Equals(".pptx") && ppt != null)
                {
                    ppt.Presentations.Open(sFilePath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                    
                    bTest = true;
                }
            }
            catch (Exception exc )
            { LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Abortar, string.Format("Failed on LMSO_OpenItem (PowerPoint): {0}", exc.Message)); }

            return bTest;
        }

        public override string CreativeLoadFileToValidate(string sFile)
        {
            var LoadError = string.Empty;

            try
            {
                // Opens the file editable, keeping its name, without a window. The exception
                // message is returned, so an empty string means the load succeeded.
                ppt.Presentations.Open(sFile, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);
            }
            catch (Exception e)
            { LoadError = e.Message; }

           return LoadError;
        }

        public override bool AppIsBusy()
        {
            bool bBusy = false;
            try
            {
                // Checks the main window of every powerpnt process with the modal checker and
                // stops at the first busy one. If the checker throws, bBusy keeps its previous
                // false value for that process.
                Process[] pName = Process.GetProcessesByName("powerpnt");

                foreach (Process p in pName)
                {
                    try
                    { bBusy = LMSOfficeModalCheckerV2.AppIsBusy(p.MainWindowHandle, p.Id); }
                    catch (Exception) { }
                    if (bBusy)
                    { break; }
                }

                // When no process reports busy, the app still counts as busy if RunValidation
                // finds one of the watched windows open.
                if (!bBusy)
                    bBusy = !RunValidation();

            }
            catch (Exception exc)
            { LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Abortar, string.Format("Failed on AppIsBusy (Word): {0}", exc.Message)); }

            return bBusy;
        }

        #endregion
        #region Release Win32 objects
        public void ReleaseComObjects()
        {
            try
            {
                // Waits for the application to exit before releasing anything. The presentation is
                // released before the application, and then both fields are set to null.
                WaitForExitApplication();

                if (pptPresentation != null)
                    Marshal.ReleaseComObject(pptPresentation);

                if (ppt != null)
                {
                    Marshal.ReleaseComObject(ppt);
                }

                pptPresentation = null;
                ppt = null;
            }
            catch { }
            finally
            {
                try
                {
                    // Force garbage collector to delete all dead com objects (RCWs)
                    GC.Collect();
                    // Calling Collect and then WaitForPendingFinalizers makes finalizers of
                    // unreachable runtime callable wrappers run now; failures here are ignored.
                    GC.WaitForPendingFinalizers();
                }
                catch { }
            }
        }
        #endregion

        #region Window State
        public override void LMSO_ChangeWindowState(LMSOEnums.OfficeWindowState WindowState)
        {
            try
            {
                if (ppt != null)
                {
                    // Each branch writes the requested state repeatedly until PowerPoint reports
                    // it or 10 seconds pass. This keeps a window that refuses the change from
                    // hanging the caller. Other OfficeWindowState values do nothing.
                    Stopwatch mySW = Stopwatch.StartNew();

                    #region Manejador de la ventana
                    switch (WindowState)
                    {
                        case OfficeWindowState.Visible:
                            while (ppt.WindowState != PpWindowState.ppWindowNormal && mySW.ElapsedMilliseconds < 10000)
                            { ppt.WindowState = PpWindowState.ppWindowNormal; }
                            break;
                        case OfficeWindowState.Hidden:
                            while (ppt.WindowState != PpWindowState.ppWindowMinimized && mySW.ElapsedMilliseconds < 10000)
                            { ppt.WindowState = PpWindowState.ppWindowMinimized; }
                            break;
                    }
                    #endregion

                    mySW.Stop();
                    mySW = null;
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Extrac Clipboards events

          /// <summary>
          /// Simple holder that pairs a name with a section index and an item index.
          /// </summary>
          internal class SectiosAuxPPT
        {
            public string Name
            {
                get;
                set;
            }

            public int IndexSection
            {
                get;
                set;
            }

            public int IndexItem
            {
                get;
                set;
            }
        }
        #endregion


        #region checkDynamycClass
        /// <summary>
        /// True only when the text equals autoText.ChangeImage under ordinal, case-sensitive string
        /// equality.
        /// </summary>
        private bool CheckChange(string a)
        {
            return (a == autoText.ChangeImage);
        }

        /// <summary>
        /// Same comparison as CheckChange.
        /// </summary>
        private bool CheckChange2(string a)
        {
            return (a == autoText.ChangeImage);
        }

        #endregion


        public override void GetOpenFiles(List<ExerciseStatus.FileStatus>  files)
        {
            // Walks the presentations by 1-based index and skips any without a window. Each
            // visited presentation whose file exists and is not a PDF is saved in place. A hidden
            // presentation with no file on disk is saved under a random name in
            // sMyProjectsFilesPath. Its status is recorded after that.
            var presentations = ppt.Presentations;

            for (var j = 1; j <= presentations.Count; j++)
            {
                var pres = presentations[j];

                //If current app don't have open tabs, the functions go to the next app
                if (pres.Windows.Count > 0)
                {
                    var isPdf = Path.GetExtension(pres.FullName).ToLower() == ".pdf";
                    // Visibility is judged from the handle of the first window only.
                    var isVisible = InspectWindows.IsWindow_Visible((System.IntPtr)pres.Windows[1].HWND);
                    // fileExist is read before any save, so the status passed later reflects the
                    // state before saving. The saved flag and FullName, in contrast, are read
                    // afterwards.
                    var fileExist = File.Exists(pres.FullName);

                    if (fileExist && !isPdf)
                        pres.Save();

                    // The Guid "N" format gives 32 hex digits without hyphens, and no extension is
                    // put in the name passed to SaveAs.
                    if (!isVisible && !File.Exists(pres.FullName))
                        pres.SaveAs(Path.Combine(sMyProjectsFilesPath, Guid.NewGuid().ToString("N")));

                    // j is the 1-based index of the presentation. FullName is read again here, so
                    // a hidden presentation that was just saved reports its new path.
                    ExerciseStatus.FileStatus.AddFileInfo(this,
                                                                files,
                                                                j,
                                                                pres.FullName,
                                                                ExerciseStatus.FileStatus.CheckDirectoryBase(this, pres.FullName),
                                                                true,
                                                                pres.Saved == MsoTriState.msoTrue,
                                                                isVisible,
                                                                fileExist);
                }

            }
        }

        public override void CopyFileContent(string fileName)
        {
            // Opens the source editable without a window and creates a new visible presentation.
            // Each slide is pasted in order through the PasteSourceFormatting command, and then
            // only the source is closed.
            var presOriginal = ppt.Presentations.Open(fileName, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);

            var presNew = ppt.Presentations.Add(MsoTriState.msoTrue);


            var slidesCount = presOriginal.Slides.Count;

            // The else branch copies just slide 1, which is the whole deck when it has one slide.
            // With no slides, indexing slide 1 throws out of this method.
            if (slidesCount >= 2)
            {
                for (int i = 1; i <= slidesCount; i++)
                {
                    presOriginal.Slides[i].Copy();

                    // One paste runs per copied slide, so the slides arrive in the order of the
                    // source.
                    presNew.Slides.Application.CommandBars.ExecuteMso("PasteSourceFormatting");
                }
            }
            else
            {
                presOriginal.Slides[1].Copy();
                presNew.Slides.Application.CommandBars.ExecuteMso("PasteSourceFormatting");
            }

            presOriginal.Close();
        }

        public override void LoadExerciseStatus(ExerciseStatus.ExerciseInfo exerciseStatus)
        {
            base.LoadExerciseStatus(exerciseStatus);
        }

        public override void OpenFile(string filePath, bool visible, bool saved)
        {
            // Opens the file editable, keeping its name, with a window.
            ppt.Presentations.Open(filePath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
        }
        public override string[] GetStudentFiles()
        {
            List<string> files = new List<string>();
            try
            {
                // Collects the full paths of presentations whose files exist and are not PDFs. If
                // enumeration throws partway, the paths gathered so far are still returned.
                foreach (Microsoft.Office.Interop.PowerPoint.Presentation doc in ppt.Presentations)
                {
                  if(File.Exists(doc.FullName) && Path.GetExtension(doc.FullName).ToLower() != ".pdf")
                    {
                        files.Add(doc.FullName);
                    }
                }
            }
            catch (Exception)
            {
                return files.ToArray();
            }
            return files.ToArray();
        }
        public bool RunValidation()
        {
            // Solo para los clientes que requieren que se valide que la ventana este cerrada, de lo contrario se ignora esta validacion
            try
            {
                // The watched windows are searched only when the exam is flagged bMOSCompetition,
                // and the first match by class name and title returns false. Without that flag, or
                // when ExamAdditionalInfo is null, or on any exception, the result is true.
                if (ExamAdditionalInfo?.bMOSCompetition ?? false)
                {
                    foreach (var item in WindowsToCheck)
                    {
                        if (InspectWindows.FindWindowByClassName(item.ClassName, item.Title) != IntPtr.Zero)
                        {
                            DebugMessage("Ventana encontrada: {0} {1}", item.ClassName, item.Title);
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }

            return true;


        }
    }

}
