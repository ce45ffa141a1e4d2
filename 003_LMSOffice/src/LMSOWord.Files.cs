using LMSOEnums;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Documents;
using System.Windows.Forms;
using Hyperlink = Microsoft.Office.Interop.Word.Hyperlink;

namespace LMSOffice
{
    /// <summary>
    /// LMSO library to automate Microsoft Office Word
    /// </summary>
    public partial class LMSOWord : LMSOOfficeApp
    {

        /// <summary>
        /// Explicitly release Word COM Objects
        /// Note: Set Object = null causes unmanaged garbage collection to not work at this point
        /// </summary>
        public void ReleaseComObjects()
        {
            try
            {
                // Word has to finish exiting before its objects are released, so that Word does
                // not keep running on its own.
                WaitForExitApplication();
                // Objects are released from the most dependent to the least: selection, hyperlink
                // and shapes first, then the document, and the application last. Each field is set
                // to null so a second call skips it.
                if (Sel != null) Marshal.ReleaseComObject(Sel);
                Sel = null;
                if (h != null) Marshal.ReleaseComObject(h);
                h = null;
                if (inlineShape != null) Marshal.ReleaseComObject(inlineShape);
                inlineShape = null;
                if (shapeRange != null) Marshal.ReleaseComObject(shapeRange);
                shapeRange = null;
                if (wordDoc != null) Marshal.ReleaseComObject(wordDoc);
                wordDoc = null;
                if (word != null) Marshal.ReleaseComObject(word);
                word = null;
            }
            catch
            {

            }
            finally
            {
                // Final garbage collection for unmanaged memory
                try { GC.Collect(); GC.WaitForPendingFinalizers(); } catch { }
            }
        }

        /// <summary>
        /// Change Word WindowState to (wdWindowStateMinimize or wdWindowStateNormal)
        /// </summary>
        /// <param name="WindowState">Desired WindowState</param>
        public override void LMSO_ChangeWindowState(OfficeWindowState WindowState)
        {
            try
            {
                if (word != null)
                {
                    Stopwatch stopWatch;
                    switch (WindowState)
                    {
                        case OfficeWindowState.Normal:
                            // Loop until window becomes normal
                            stopWatch = Stopwatch.StartNew();
                            // The state is set again on every pass until Word reports it, because
                            // one assignment may not take effect at once. The loop never sleeps,
                            // and the 10000 ms limit keeps it from spinning forever if Word never
                            // reports the state.
                            while (word.WindowState != WdWindowState.wdWindowStateNormal && stopWatch.ElapsedMilliseconds < 10000)
                            {
                                word.WindowState = WdWindowState.wdWindowStateNormal;
                            }
                            stopWatch.Stop();
                            stopWatch = null;
                            break;
                        case OfficeWindowState.Minimize:
                            // Loop until window becomes minimized
                            stopWatch = Stopwatch.StartNew();
                            // Same loop as the Normal case, with the same 10 second limit.
                            while (word.WindowState != WdWindowState.wdWindowStateMinimize && stopWatch.ElapsedMilliseconds < 10000)
                            {
                                word.WindowState = WdWindowState.wdWindowStateMinimize;
                            }
                            stopWatch.Stop();
                            stopWatch = null;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Copy Word file content and Paste into new Word document (show desired theme colors)
        /// </summary>
        /// <param name="fileName">Destination file path</param>
        public override void CopyFileContent(string fileName)
        {
            // Open existing file (not visible)
            Object path = fileName;
            Object missing = System.Type.Missing;
            Object openVisible = false;

            // The twelfth argument is Visible. The source document is opened hidden so only the
            // new copy is shown.
            Document tDoc = word.Documents.Open(
                ref path,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref openVisible,
                ref missing,
                ref missing,
                ref missing,
                ref missing);

            // Get current theme and color
            var scheme_color = tDoc.Background.Fill.ForeColor.ObjectThemeColor.ToString();

            // Copy content from original document
            Object start = System.Type.Missing;
            Object end = System.Type.Missing;
            // Passing Missing for both start and end selects the whole document. The copy goes
            // through the clipboard, so whatever the clipboard held before is replaced.
            tDoc.Range(ref start, ref end).Copy();
            start = System.Type.Missing;
            end = System.Type.Missing;

            // Close original document
            Object saveChanges = System.Type.Missing;
            Object originalFormat = System.Type.Missing;
            Object routeDocument = System.Type.Missing;
            // The source is closed before the new document is added, so the ActiveDocument used
            // below is the new copy.
            tDoc.Close(ref saveChanges, ref originalFormat, ref routeDocument);

            // Open new document
            Object template = System.Type.Missing;
            Object documentType = System.Type.Missing;
            Object visible = System.Type.Missing;
            Object count = System.Type.Missing;

            Microsoft.Office.Interop.Word.Document doc = word.Documents.Add(
                ref template,
                ref documentType,
                ref visible,
                ref count);

            // Paste content into current document

            Object pasteStart = System.Type.Missing;
            Object pasteEnd = System.Type.Missing;
            // The pasted content takes the destination's styles rather than the source's.
            doc.Range(ref pasteStart, ref pasteEnd).PasteAndFormat(WdRecoveryType.wdUseDestinationStylesRecovery);

            // ActiveDocument here is the document just added above.
            word.ActiveDocument.Background.Fill.ForeColor.ObjectThemeColor = WdThemeColorIndex.wdThemeColorAccent6;
        }

        /// <summary>
        /// Use the libary parameters needed for the exercise resolution
        /// </summary>
        /// <param name="exerciseStatus">Parameters to be use for the exercise resolution</param>
        public override void LoadExerciseStatus(ExerciseStatus.ExerciseInfo exerciseStatus)
        {
            //  Exercise Parameters
            base.LoadExerciseStatus(exerciseStatus);

            // Word
            KeyCount = exerciseStatus.WordStatus.KeyCount;            // Track keys pressed to assign mark
            bDoubleClick = exerciseStatus.WordStatus.bDoubleClick;           // Track double click event
            bOpenedDocument = exerciseStatus.WordStatus.bOpenedDocument;        // Check if a document is open inside Word
            InsertPictureWindowType = exerciseStatus.WordStatus.InsertPictureWindowType;  // Insert Picture window type?
            images = exerciseStatus.WordStatus.images;                  // Number of images in current document
            smartArt = exerciseStatus.WordStatus.smartArt;                // Number of Smart Arts in current document
            pages = exerciseStatus.WordStatus.pages;                   // Number of pages in current document
            buid = exerciseStatus.WordStatus.buid;                   // Check if current document is Unnamed document (Generated using Ctrl + N)
            sTMPLastPicture = exerciseStatus.WordStatus.sTMPLastPicture;    // Execution time usage for Last inserted picture (Fix name issue when LCAssistPane session ends)
            iTMPTotalImages = exerciseStatus.WordStatus.iTMPTotalImages;         // Track images count in current document
            LastPicturePath = exerciseStatus.WordStatus.LastPicturePath;     // Track last image path added in Image Inspector thread
            // The list is assigned by reference, so changes to ImagesInserted also show in
            // exerciseStatus.WordStatus.
            ImagesInserted = exerciseStatus.WordStatus.ImagesInserted;  // Track paths for images inserted with Exam Assistant.
        }

        /// <summary>
        /// Open a document inside Word
        /// </summary>
        /// <param name="filePath">Document to be opened</param>
        /// <param name="visible">Document opens on visible mode</param>
        /// <param name="saved">Document opens on read only mode</param>
        public override void OpenFile(string filePath, bool visible, bool saved)
        {
            bool dontshow = false;
            WdAlertLevel alert = WdAlertLevel.wdAlertsAll;
            // PDF files are converted by Word on open. The conversion warning and the alerts are
            // turned off so the open does not stop on a dialog.
            if (Path.GetExtension(filePath).ToLower() == ".pdf")
            {
                // The current alert level is kept so it can be restored after the open.
                alert = word.DisplayAlerts;

                // The Office version key is the first four characters of word.Version, e.g. "16.0"
                // from "16.0.x". The key is opened for writing. If it does not exist, nothing is
                // written and only the alert suppression applies.
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(string.Format("Software\\Microsoft\\Office\\{0}\\Word\\Options", word.Version.Substring(0, 4)), true))
                {
                    if (regKey != null)
                        regKey.SetValue("DisableConvertPdfWarning", 1);
                }

                word.DisplayAlerts = WdAlertLevel.wdAlertsNone;
                dontshow = true;
            }
            // Word opens the file with the requested visibility. The caller passes the window's
            // visibility as saved too, so saved does not make it read-only.
            word.Documents.Open(filePath, Visible: visible);
            if (dontshow)
            {
                // Alerts are restored only when they were changed, which is the PDF case.
                word.DisplayAlerts = alert;
            }
        }

        /// <summary>
        /// Images added in current document should be named
        /// </summary>
        public void NamePictures()
        {
            try
            {
                foreach (InlineShape ishape in word.ActiveDocument.InlineShapes)
                {
                    // A shape that throws on Title or Type is skipped, and the rest are still
                    // checked.
                    try
                    {
                        // Only the first untitled picture gets a title, because of the break. One
                        // recorded path names one picture.
                        if ((String.IsNullOrWhiteSpace(ishape.Title)) && (ishape.Type == WdInlineShapeType.wdInlineShapePicture) && (!String.IsNullOrWhiteSpace(LastPicturePath)))
                        {
                            ishape.Title = Path.GetFileNameWithoutExtension(LastPicturePath);
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                foreach (Microsoft.Office.Interop.Word.Shape shape1 in word.ActiveDocument.Shapes)
                {
                    try
                    {
                        // Floating shapes are checked separately from inline shapes, so one inline
                        // picture and one floating picture can both receive the same title.
                        if ((String.IsNullOrWhiteSpace(shape1.Title)) && (shape1.Type == Microsoft.Office.Core.MsoShapeType.msoPicture) && (!String.IsNullOrWhiteSpace(LastPicturePath)))
                        {
                            shape1.Title = Path.GetFileNameWithoutExtension(LastPicturePath);
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The path is cleared even when no picture matched, so a later call never reuses
                // it for another picture.
                LastPicturePath = null;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Kill Image Inspector's thread
        /// </summary>
        public void CloseImageInspectorProcess()
        {
            try
            {
                // The flag is cleared before the thread is touched, so an inspector loop that
                // checks it can stop by itself.
                EnableImageInspector = false;

                if (ImageInsertionInspector != null)
                {
                    if (ImageInsertionInspector.IsAlive)
                    {
                        // Abort raises ThreadAbortException inside the inspector thread. The field
                        // becomes null in both branches, so a later call does nothing.
                        ImageInsertionInspector.Abort();
                        ImageInsertionInspector = null;
                    }
                    else
                    {
                        ImageInsertionInspector = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Get opened files at current office application
        /// </summary>
        /// <returns>Array with opened files paths</returns>
        public override string[] GetStudentFiles()
        {
            List<string> items = new List<string>();
            try
            {
                foreach (Microsoft.Office.Interop.Word.Document doc in word.Documents)
                {
                    // Files that are not on disk, such as new unsaved documents, are left out, and
                    // so are PDFs.
                    if (File.Exists(doc.FullName) && !(Path.GetExtension(doc.FullName).ToLower()==".pdf"))
                    {
                        items.Add(doc.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // If enumerating the documents fails, the files collected so far are returned, which
            // may be an empty array.
            return items.ToArray();
        }

        /// <summary>
        /// Thread used for special actions/validations (images names validations)
        /// </summary>
        public override void AsyncActions()
        {
            try
            {
                base.AsyncActions();

                if (wordDoc != null)
                {
                    // Skip this step on competitions
                    if (ExamAdditionalInfo?.bMOSCompetition != null && ExamAdditionalInfo.bMOSCompetition)
                        return;

                    // Skip this step when LMSO is closing document.
                    if ((ActionProtocol == ActionTypeProtocol.END) && (Course == OfficeVersionsApplication.Word))
                        return;

                    // Force images name validations
                    Images_Name();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Recursively walks a SmartArt node tree. It removes from Phrases, in place, every phrase
        /// whose text exactly matches a node, and adds one to iTotalBlocks for each level 1 node.
        /// The caller's list is changed.
        /// </summary>
        private void LMSOWord_SmartArtFindWordsInNodes(List<string> Phrases, Microsoft.Office.Core.SmartArtNodes Nodes, ref int iTotalBlocks)
        {
            foreach (SmartArtNode node in Nodes)
            {
                // Only top level nodes count as blocks. Child nodes are visited only to match
                // phrases.
                if (node.Level == 1)
                    iTotalBlocks = iTotalBlocks + 1;

                // The loop runs backwards so RemoveAt does not shift the items that are still to
                // be checked. Every duplicate of a matching phrase is removed.
                for (int i = Phrases.Count - 1; i >= 0; i--)
                {
                    if (node.TextFrame2.TextRange.Text == Phrases[i])
                        Phrases.RemoveAt(i);
                }
                // Child nodes share the same Phrases list and counter, so a phrase is removed only
                // once even if several nodes hold it.
                LMSOWord_SmartArtFindWordsInNodes(Phrases, node.Nodes, ref iTotalBlocks);
            }
        }
    }
}
