/*
 * Runs Word-specific checks for exam validations, reacts to Word application events, and manages
 * the Word process's windows, unit conversions, picture titles, shutdown and macro security. A
 * validation is evaluated by switching on its WordValidation value against the shared word and
 * wordDoc objects, and it can only set bCorrect to true. The document-close handler shares
 * bCloseAllDocuments, LMSO_ExamQuestions and DocumentsWithAttemptsToClose with the closing and
 * macro code: while bCloseAllDocuments is false, closing is blocked and the document's windows are
 * hidden. The images and smartArt counters persist between Images_Name calls, so titles are
 * assigned only to new shapes. CheckInitialConfiguration may set bCloseAllDocuments, call
 * LMSO_Close and restart the application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using LMSOEnums;
using Newtonsoft.Json.Linq;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Clipboard = System.Windows.Forms.Clipboard;
using Application = Microsoft.Office.Interop.Word.Application;
using Window = Microsoft.Office.Interop.Word.Window;
using MessageBox = System.Windows.MessageBox;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading;

namespace LMSOffice
{
    public partial class LMSOWord : LMSOOfficeApp
    {
        #region Fields


        #endregion Fields

        #region Events
        /// <summary>
        /// Evaluates one validation against the live Word state and sets v.bCorrect to true when it
        /// passes; no branch sets it to false, so a failing check leaves the incoming value.
        /// Exceptions that escape a case are reported through LMSO_ValidationPerformed_Event with
        /// the question and validation ids, except the two COM error codes filtered below.
        /// </summary>
        private void LMSOWord_Associate19(LMSOQuestions Question, LMSOValidation v)
        {
            LMSOWordVal validation;
            try
            {
                #region LMSOffice Validations

                validation = v.WordValidation;
                // Validation values with no case here fall through the switch and leave v
                // unchanged.
                switch (validation)
                {
                    #region Validación correspondiente al Emulation Success 31-07-2020

                    case LMSOWordVal.VALWDRAW13:
                        if (word != null && wordDoc != null)
                        {
                            // The width is read from word.ActiveDocument rather than wordDoc and
                            // compared as text against both parameters, so either orientation
                            // passes. float.ToString gives e.g. "612", so a parameter written
                            // "612.0" would not match.
                            float size = word.ActiveDocument.PageSetup.PageWidth;
                            if (size.ToString() == v.Parameters["PageWidth"] || size.ToString() == v.Parameters["PageHeight"])
                                v.bCorrect = true;
                        }
                        break;

                    case LMSOWordVal.VALWDRAW44:
                        if (word != null && wordDoc != null)
                        {
                            // Both sides are whole points. For example, in English a PageWidth
                            // parameter of "8.5" becomes InchesToPoints 612, text "612", which
                            // matches a page width of 612.0 rounded to 612. The height is only
                            // checked once the width matches. float.Parse uses the current
                            // culture, and a bad parameter throws into the outer catch.
                            var oPageWidth = Math.Round(wordDoc.PageSetup.PageWidth, 0);
                            if (oPageWidth.ToString() == ConvertUnistsInverst(float.Parse(v.Parameters["PageWidth"]), 0))
                            {
                                var oPageHeight = Math.Round(wordDoc.PageSetup.PageHeight, 0);
                                if (oPageHeight.ToString() == ConvertUnistsInverst(float.Parse(v.Parameters["PageHeight"]), 0))
                                    v.bCorrect = true;
                            }
                        }
                        break;

                    case LMSOWordVal.VALWDIN27:
                        LMSOSysTools.WordGetUndoStack(wordDoc).ToList();
                        if (wordDoc != null)
                        {
                            // Name and class-name conditions handed to GetElementText with the
                            // document window handle and ControlType.ListItem; it fills
                            // ValueStyleItems and StyleItems. The single name condition taken from
                            // autoText lets the match follow the UI language.
                            List<LMSOWindowElemntCondition> ChildControlsCondition = new List<LMSOWindowElemntCondition>
                            {
                                new LMSOWindowElemntCondition(AutomationElement.NameProperty, "MsoDockTop"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.WordStyleDoc), //"Styles Pane"
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIOrderedGroup"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIChunk"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIAnchor"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIScrollViewer"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIGalleryButtonGroup"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIGalleryButton"),
                            };
                            AutomationElementCollection StyleItems = null;
                            string ValueStyleItems = "";
                            LMSOWindowElements.GetElementText((IntPtr)wordDoc.ActiveWindow.Hwnd, null, ChildControlsCondition,
                                 ControlType.ListItem, ref ValueStyleItems, ref StyleItems);
                            // If the first paragraph's font color differs from this fixed value,
                            // the case passes at once without reading the pane. The comparison
                            // uses the enum's text, so any color equal to a named WdColor member
                            // also counts as different, because ToString then gives the member
                            // name rather than a number.
                            WdColor heading1color = wordDoc.Paragraphs[1].Range.Font.Color;

                            if (heading1color.ToString() != "-738148353")
                            {
                                v.bCorrect = true;
                                break;
                            }
                            // An item passes either by having the Style parameter's name and
                            // reporting itself selected, or by having a first child list item with
                            // a toggle pattern while the selection's first paragraph uses the Font
                            // parameter. The break leaves only this loop, not the switch.
                            if (StyleItems != null)
                                foreach (AutomationElement element in StyleItems)
                                {
                                    // A failure on one item, such as a missing pattern or no child
                                    // list items for the [0] index, is swallowed here and the next
                                    // item is tried.
                                    try
                                    {
                                        var currentInf = element.Current;
                                        if (currentInf.Name == v.Parameters["Style"])
                                        {
                                            SelectionItemPattern pattern = element.GetCurrentPattern(SelectionItemPattern.Pattern) as SelectionItemPattern;
                                            var CurrentPat = pattern.Current;
                                            if (CurrentPat.IsSelected)
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            AutomationElement currentItem = element.FindAll(TreeScope.Children,
                                                new PropertyCondition(AutomationElement.ControlTypeProperty,
                                                    ControlType.ListItem))[0];
                                            object objPattern;
                                            // Only the presence of the toggle pattern is tested;
                                            // it gates the font-name comparison.
                                            if (currentItem.TryGetCurrentPattern(TogglePattern.Pattern, out objPattern))
                                            {
                                                if (word.Selection.Range.Paragraphs[1].Range.Font.Name ==
                                                    v.Parameters["Font"])
                                                {
                                                    v.bCorrect = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        //ignored
                                    }
                                }
                        }
                        break;

                    case LMSOWordVal.VALWDIN06:
                        // Falls back to the application that owns wordDoc when word is null; with
                        // neither available the case ends unevaluated.
                        Application app = word != null ? word : wordDoc?.Application;
                        if (app == null)
                            break;
                        try
                        {
                            // At least two documents must be open. The check then passes if any
                            // open document's WordOpenXML text contains "Templates". The loop does
                            // not stop at the first match.
                            if (app.Documents.Count >= 2)
                            {
                                foreach (dynamic doc in app.Documents)
                                {
                                    try
                                    {
                                        // dynamic makes the WordOpenXML read late-bound; a
                                        // document that fails to supply it is skipped by the empty
                                        // catch.
                                        if (((string)doc.WordOpenXML).Contains("Templates") == true)
                                        {
                                            v.bCorrect = true;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            // Both this break and the one in the catch leave the switch, so any
                            // failure in this case ends it silently, without a report.
                            break;
                        }
                        catch (Exception)
                        {
                            break;
                        }

                    #endregion Emulation Success

                    // Proceeds when either Word object is set, but the body reads
                    // word.Application. Any exception in the block ends the case without changing
                    // the result.
                    case LMSOWordVal.VALWYA01:
                        if (wordDoc == null && word == null)
                            break;
                        try
                        {
                            // Prefers Word's active document and uses wordDoc only when that is
                            // null.
                            Microsoft.Office.Interop.Word.Document doc = word.Application.ActiveDocument != null
                                ? word.Application.ActiveDocument
                                : wordDoc;
                            if (doc.FullName.Contains(v.Parameters["NameDocument"]))
                            {
                                // The document's full name must contain NameDocument. It then
                                // passes if the document has at least one inline shape, or if the
                                // active window title contains autoText.WindowsPhotos, ignoring
                                // case.
                                v.bCorrect = doc.InlineShapes.Count > 0
                                             || InspectWindows.GetActiveWindowTitle().IndexOf(autoText.WindowsPhotos, StringComparison.OrdinalIgnoreCase) > -1;
                            }

                            break;
                        }
                        catch (Exception)
                        {
                            break;
                        }
                }

                #endregion LMSOffice Validations
            }
            catch (System.Runtime.InteropServices.COMException cExc)
            {
                // COM errors with these two codes are dropped without a report; any other COM
                // error becomes an OfficeValidationError message.
                if (cExc.ErrorCode != -2147418111 && cExc.ErrorCode != -2146823683)
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.OfficeValidationError, String.Format(
                        @"Failed on LMSOWord_Validate3, COMException: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                        Question.idQuestion, Question.iOrder, (byte)v.WordValidation, v.WordValidation.ToString(),
                        v.iOrder, cExc.Message));
            }
            catch (Exception exc)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.OfficeValidationError, String.Format(
                    @"Failed on LMSOWord_Validate3: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                    Question.idQuestion, Question.iOrder, (byte)v.WordValidation, v.WordValidation.ToString(),
                    v.iOrder, exc.Message));
            }
        }

        #endregion Events

        #region Process

        /// <summary>
        /// Performs no work for Word; calls return at once.
        /// </summary>
        public override void CheckBackgroundProcess()
        {
        }
        /// <summary>
        /// Calls InspectInsertPictureWindow over and over while the inspector is enabled and the
        /// active window title equals the picture-insertion window name. It returns without naming
        /// pictures as soon as the define-new-bullet window is found. After the loop, NamePictures
        /// runs only when LastPicturePath holds text. All exceptions are swallowed.
        /// </summary>
        public override void InspectImageInsertion()
        {
            try
            {
                while (EnableImageInspector && (InspectWindows.GetActiveWindowTitle() == WindowNamesList[LMSOEnumWindows.WindowOpenPictureWordHBitMap]))
                {
                    if (InspectWindows.FindWindowByClassName(InspectWindows.SclassNameDefineNewBullet, WindowNamesList[LMSOEnumWindows.WindowDefineNewBullet]) != IntPtr.Zero)
                        return;
                    InspectInsertPictureWindow();
                }

                if (!string.IsNullOrWhiteSpace(LastPicturePath))
                    NamePictures();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region COnnection
        private void word_DocumentBeforePrint(Document Doc, ref bool Cancel)
        {
            try
            {
                // Every print request from Word is cancelled.
                Cancel = true;
            }
            catch (Exception e)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.OfficeRunningError, String.Format("Failed on word_NewDocument, Error: {0}", e.Message));
            }
        }

        /// <summary>
        /// Event: new empty document added
        /// </summary>
        /// <param name="Doc"></param>
        private void word_NewDocument(Document Doc)
        {
            try
            {
                // Every new document is passed to LMSOWord_RestoreDocument. A failure is reported
                // as OfficeRunningError instead of being rethrown into Word.
                LMSOWord_RestoreDocument(Doc);
            }
            catch (Exception e)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.OfficeRunningError, String.Format("Failed on word_NewDocument, Error: {0}", e.Message));
            }
        }

        /// <summary>
        /// Event: document is opened
        /// </summary>
        /// <param name="Doc">document object</param>
        private void word_DocumentOpen(Document Doc)
        {
            try
            {

                // The flag and the counter are updated before the restore, so they record the open
                // even if LMSOWord_RestoreDocument throws.
                bOpenedDocument = true;
                CountDocuments = CountDocuments + 1;
                LMSOWord_RestoreDocument(Doc);
            }
            catch (Exception e)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.OfficeRunningError, String.Format("Failed on word_DocumentOpen, Error: {0}", e.Message));
            }
        }

        /// <summary>
        /// Event document is about to be closed
        /// </summary>
        /// <param name="Doc">document object</param>
        /// <param name="Cancel">set to true to keep document open</param>
        private void word_DocumentBeforeClose(Document Doc, ref bool Cancel)
        {
            try
            {
                // PDF documents close normally and Cancel is left as Word passed it. For any other
                // document, closing is blocked unless bCloseAllDocuments is set, subject to the
                // exceptions that follow.
                if (Path.GetExtension(Doc.FullName).ToLower() == ".pdf") return;
                Cancel = !bCloseAllDocuments;
                // Flattens every validation of every exam question; both exception checks below
                // read this list.
                var times = LMSO_ExamQuestions.SelectMany<LMSOQuestions, LMSOValidation>((Question) => Question.Validations).ToList();
                if (bCloseAllDocuments == false)
                {
                    if (times.Where(x => x.WordValidation == LMSOWordVal.VALWDPR07).Count() > 0)
                    {
                        // The version must equal one of these strings exactly. Only then does a
                        // VALWDPR07 validation allow the close.
                        if (sInstalledOfficeVersion == "16.0" || sInstalledOfficeVersion == "1708" || sInstalledOfficeVersion == "16.0.8431.2236" || sInstalledOfficeVersion == "16.0.8431.2110")
                        {
                            Cancel = false;
                        }
                    }
                }
                if (bCloseAllDocuments == false)
                {
                    // Any of these validations, VALCLPP019 only for a .docm path, or a
                    // write-reserved document lets the close go ahead.
                    if (times.Where(x => x.WordValidation == LMSOWordVal.VALWDPA19 ||
                                         (x.WordValidation == LMSOWordVal.VALCLPP019 &&
                                          Doc.FullName.ToLower().Contains(".docm")) ||
                                         x.WordValidation == LMSOWordVal.VALWDJI05 ||
                                         x.WordValidation == LMSOWordVal.VALWDPA10 ||
                                         x.WordValidation == LMSOWordVal.VALWDPA15
                        ).Count() > 0 || Doc.WriteReserved == true)
                    {
                        Cancel = false;
                    }
                }
                if (Cancel == true)
                {
                    // For an unsaved document, a message is raised to the user first.
                    // LastMessageBoxResult is read right after raising it; a No returns with
                    // Cancel still true and the windows left visible.
                    if (Doc.Saved == false)
                    {
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.MessageToUser,
                            String.Format(@"{1} {2}{0}{0}{3}{0}{0}{4}", Environment.NewLine,
                                Properties.Selravel.ValidationsCloseFileWord, Properties.Selravel.ValidationsCloseFile1,
                                Properties.Selravel.ValidationsCloseFile2, Properties.Selravel.ValidationsCloseFile3));

                        if (LastMessageBoxResult == MessageBoxResult.No)
                            return;
                    }
                    // A blocked close hides the document's windows instead, so the document
                    // disappears from view but stays open.
                    foreach (Window win in Doc.Windows)
                        win.Visible = false;

                    // Records the path once. The test is a substring match, so a path that is part
                    // of an existing entry is also treated as already recorded.
                    if (DocumentsWithAttemptsToClose.Count(sDoc => sDoc.Contains(Doc.FullName)) == 0)
                    {
                        DocumentsWithAttemptsToClose.Add(Doc.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are rethrown as a new exception that carries only the message text.
                throw new Exception(String.Format("Failed on LMSOWord: {0}", e.Message));
            }
        }
        #endregion Connection

        #region Properties


        #endregion Properties

        #region Minimize/Maximize Windows

        /// <summary>
        /// Runs the base hide first, then hides every window of every open Word document. Errors
        /// are ignored.
        /// </summary>
        public override void HideAllDocuments()
        {
            try
            {
                base.HideAllDocuments();
                if (word == null || word.Documents.Count <= 0)
                    return;
                foreach (Document doc in word.Documents)
                {
                    foreach (Window wnd in doc.Windows)
                    {
                        wnd.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of HideAllDocuments: runs the base show, then makes every window of every
        /// document visible. Errors are ignored.
        /// </summary>
        public override void ShowAllDocuments()
        {
            try
            {
                base.ShowAllDocuments();
                if (word == null || word.Documents.Count <= 0) return;
                foreach (Document doc in word.Documents)
                {
                    foreach (Window wnd in doc.Windows)
                    {
                        wnd.Visible = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Quit Applications
        /// <summary>
        /// Converts points to inches in English or to centimetres in Spanish, rounds and formats
        /// with NumberFormat. Any other language returns "". For example, 612 points in English
        /// with one decimal gives 8.5, formatted by NumberFormat. Requires word to be set.
        /// </summary>
        public string ConvertUnists(float Measure, int DecimalsToRound)
        {
            string msValue = "";
            switch (Language)
            {
                case LMSOEnumLanguages.English:
                    msValue =
                       (Math.Round(
                            word.PointsToInches(Measure), DecimalsToRound)).ToString(NumberFormat);
                    break;

                case LMSOEnumLanguages.Español:

                    msValue =
                       (Math.Round(
                            word.PointsToCentimeters(Measure), DecimalsToRound)).ToString(NumberFormat);
                    break;
            }
            return msValue;
        }

        /// <summary>
        /// Inverse of ConvertUnists: inches or centimetres to points. For example, 21 in Spanish
        /// with 0 decimals gives CentimetersToPoints 595.27…, rounded to 595, text "595". Any other
        /// language returns "".
        /// </summary>
        public string ConvertUnistsInverst(float Measure, int DecimalsToRound)
        {
            string msValue = "";
            switch (Language)
            {
                case LMSOEnumLanguages.English:
                    msValue =
                       (Math.Round(
                            word.InchesToPoints(Measure), DecimalsToRound)).ToString(NumberFormat);
                    break;

                case LMSOEnumLanguages.Español:
                    msValue =
                       (Math.Round(
                            word.CentimetersToPoints(Measure), DecimalsToRound)).ToString(NumberFormat);
                    break;
            }
            return msValue;
        }

        #region Private/Other Methods

        /// <summary>
        /// It executes e every time an event is Windows_Before_DoubleClick.
        /// The idea is to execute something when an event like Shape is about to change.
        /// </summary>
        /// <param name="Sel"></param>
        /// <param name="Cancel"></param>
        private void word_WindowBeforeDoubleClick(Selection Sel, ref bool Cancel)
        {
            try
            {
                // Only records that a double-click happened; Cancel is never set, so Word still
                // handles the click.
                bDoubleClick = true;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("Failed on word_WindowBeforeDoubleClick: {0}", e.Message));
            }
        }
        /// <summary>
        /// It executes every time a Document has a variation.
        /// The idea is to execute something when an event like Shape, Section, Figures change.
        /// </summary>
        private void Images_Name()
        {
            try
            {
                // The total of inline and floating shapes is compared with the count stored at the
                // last call. Inline pictures are retitled only when that total changes.
                var images = wordDoc.InlineShapes.Count + wordDoc.Shapes.Count;
                if (this.images != images)
                {
                    int tempj = 0;
                    int tempIm = 1;

                    foreach (Microsoft.Office.Interop.Word.InlineShape ils in wordDoc.InlineShapes)
                    {
                        if (ils.Type == WdInlineShapeType.wdInlineShapePicture)
                        {
                            // Each floating picture whose title starts with "Image" plus the
                            // current number moves numbering past it. For example, with tempIm 1
                            // and a floating "Image1", the inline picture becomes "Image2" and
                            // numbering continues at 3. StartsWith also matches "Image10" when
                            // looking for "Image1".
                            foreach (Microsoft.Office.Interop.Word.Shape shape in wordDoc.Shapes)
                            {
                                if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
                                {
                                    if (shape.Title.StartsWith("Image" + tempIm) &&
                                        ils.Type == WdInlineShapeType.wdInlineShapePicture)
                                    {
                                        tempj += 1;
                                    }

                                    if (tempj == 0)
                                    {
                                        ils.Title = "Image" + tempIm;
                                        tempIm++;
                                        var e = ils.Range;
                                        // The hyperlink uses the title as its address, screen tip
                                        // and display text, anchored on the picture's own range.
                                        e.Hyperlinks.Add(e, ils.Title, Type.Missing, ils.Title, ils.Title, Type.Missing);
                                    }
                                    else
                                    {
                                        tempIm++;
                                        ils.Title = "Image" + tempIm;
                                        var e = ils.Range;
                                        e.Hyperlinks.Add(e, ils.Title, Type.Missing, ils.Title, ils.Title,
                                            Type.Missing);
                                        tempj = 0;
                                        tempIm++;
                                        break;
                                    }
                                }
                            }

                            // With no floating shapes, inline pictures are simply numbered in
                            // order; three pictures become Image1, Image2 and Image3.
                            if (wordDoc.Shapes.Count == 0 && ils.Type != WdInlineShapeType.wdInlineShapeChart &&
                                ils.Type != WdInlineShapeType.wdInlineShapeSmartArt)
                            {
                                ils.Title = "Image" + tempIm;
                                tempIm++;
                                var e = ils.Range;
                                e.Hyperlinks.Add(e, ils.Title, Type.Missing, ils.Title, ils.Title, Type.Missing);
                            }
                        }
                    }

                    // Storing the total makes the next call skip renumbering until shapes are
                    // added or removed.
                    this.images = images;
                }


                // SmartArt numbering starts after the count stored at the last call. For example,
                // with a stored count of 1 and two SmartArt shapes now, one of them untitled,
                // tempSm is 2, which is at most 2, so that shape becomes "SmartArt2". Shapes
                // already titled "SmartArt…" are left alone. Any exception in this method is
                // swallowed.
                int tempSm = smartArt + 1;
                int ln_SmartArt = 0;
                foreach (InlineShape ils in wordDoc.InlineShapes)
                {
                    if (ils.Type == WdInlineShapeType.wdInlineShapeSmartArt)
                    {
                        ln_SmartArt++;
                    }
                }

                foreach (InlineShape ils in wordDoc.InlineShapes)
                {
                    if (ils.Type == WdInlineShapeType.wdInlineShapeSmartArt && tempSm <= ln_SmartArt &&
                        !ils.Title.StartsWith("SmartArt"))
                    {
                        ils.Title = "SmartArt" + tempSm;
                        tempSm++;
                    }
                }

                smartArt = ln_SmartArt;
            }
            catch (Exception)
            {
            }
        }

        #endregion Private/Other Methods

        #region Overrides

        /// <summary>
        /// Runs only while bApplicationClosed is false. It puts back the automation security, user
        /// name and initials, then runs the base close and quits Word without saving.
        /// throwExceptionIfError is only passed to the base close. Failures here are rethrown
        /// unless the COM code is one of the three listed below.
        /// </summary>
        public override void LMSO_Close(bool throwExceptionIfError)
        {
            try
            {
                if (!bApplicationClosed)
                {
                    if (word.AutomationSecurity == MsoAutomationSecurity.msoAutomationSecurityForceDisable)
                        word.AutomationSecurity = MsoAutomationSecurity.msoAutomationSecurityLow;
                    if (!string.IsNullOrEmpty(sOfficeUserName))
                        SetWordUserName(sOfficeUserName);
                    if (!string.IsNullOrEmpty(sOfficeInitials))
                        SetWordInitials(sOfficeInitials);
                    base.LMSO_Close(throwExceptionIfError);
                    word.DisplayRecentFiles = true;
                    word.Quit(WdSaveOptions.wdDoNotSaveChanges);
                    // The flag is set straight after Quit, so a later call does not try to quit
                    // again even if a following step throws.
                    bApplicationClosed = true;
                    CloseImageInspectorProcess();
                    if (bRestoreQuickAccessToolbar == true)
                    {
                        // Waits three seconds after Word quits before the Word.officeUI file under
                        // LocalApplicationData is restored.
                        Thread.Sleep(3000);
                        LMSOSysTools.RestoreFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Microsoft\Office\Word.officeUI"));
                    }

                    // COM references are released last, after every use of word in this method.
                    ReleaseComObjects();
                }
            }
            catch (System.Runtime.InteropServices.COMException cExc)
            {
                if (cExc.ErrorCode != -2147023174 &&
                    cExc.ErrorCode != -2147418111 && cExc.ErrorCode != -2146823683)
                    throw new Exception(String.Format("Failed on LMSOWord_Close, COMException: {0}", cExc.Message));
            }
            catch (Exception exc)
            {
                throw new Exception(String.Format("Failed on LMSOWord_Close: {0}", exc.Message));
            }
        }
        /// <summary>
        /// The target size comes in pixels from GetSizeOfficeWindow. The window state is set to
        /// normal repeatedly for up to 10 seconds until Word reports it. Position and size are
        /// applied only if it reached normal, with pixels converted to points for Resize.
        /// </summary>
        public override void LMSO_SetSizeWindows(InstructionPanePositionMode PositionMode, System.Windows.Window win, bool bActivateWindow)
        {
            base.LMSO_SetSizeWindows(PositionMode, win, bActivateWindow);
            double nWidth = 0;
            double nHeight = 0;
            LMSOSysTools.GetSizeOfficeWindow(PositionMode, win, ref nWidth, ref nHeight);
            word.Visible = true;
            var stopWatch = Stopwatch.StartNew();
            while (word.WindowState != WdWindowState.wdWindowStateNormal
                   && stopWatch.ElapsedMilliseconds < 10000)
            {
                word.WindowState = WdWindowState.wdWindowStateNormal;
            }
            stopWatch.Stop();
            stopWatch = null;
            if (word.WindowState == WdWindowState.wdWindowStateNormal)
            {
                word.Left = 0;
                word.Top = 0;
                word.Resize(
                    (int)
                        word.PixelsToPoints((float)nWidth),
                    (int)
                        word.PixelsToPoints((float)nHeight));
            }
            // The window to activate is found by the Word window class name and the current
            // caption.
            if (bActivateWindow)
                InspectWindows.ActivateWindow(InspectWindows.FindWindowByClassName(InspectWindows.sClassNameWordWindow,
                    word.Caption));


        }
        #endregion Process

        #region TEMPMacros
        /// <summary>
        /// Checks macro access once per instance: bMacrosSecurityChecked is set at the end whether
        /// or not any listed validation exists. It returns false only when the user accepts the
        /// prompt, the Macro command bar control is found, and Word is closed and the application
        /// restarted.
        /// </summary>
        private bool CheckInitialConfiguration()
        {
            var bContinue = true;
            if (bMacrosSecurityChecked == false)
            {
                if (LMSO_ExamQuestions.SelectMany<LMSOQuestions, LMSOValidation>(
                    (Question) => Question.Validations).ToList().Where(Validation =>
                        Validation.WordValidation == LMSOWordVal.VALWDMR01 ||
                        Validation.WordValidation == LMSOWordVal.VALCLPP019 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPA04 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPA05 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPA06 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPA07 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPA22 ||
                        Validation.WordValidation == LMSOWordVal.VALWDMR04 ||
                        Validation.WordValidation == LMSOWordVal.VALWDMR07 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPA11 ||
                        Validation.WordValidation == LMSOWordVal.VALWDPR10 ||
                        Validation.WordValidation == LMSOWordVal.VALWDMR17).Count() > 0)
                {
                    // AccessVBOM runs before bValidateMacros is read; the prompt appears only when
                    // the flag is still false afterwards.
                    AccessVBOM();
                    if (!bValidateMacros)
                    {
                        // Removes topmost from the first application window while the prompt and
                        // Word are shown; it is set back to topmost at the end of this block.
                        System.Windows.Application.Current.Windows[0].Topmost = false;
                        string sMessageMacros = string.Format(@"{1}{0}{2}{0}{0}{3}{0}{0}{4}{0}{0}{5}{0}{6}{0}",
                            Environment.NewLine, Properties.Selravel.ValidationsMacros1, Properties.Selravel.ValidationsMacros2, Properties.Selravel.ValidationsMacros3,
                            Properties.Selravel.ValidationsMacros4, Properties.Selravel.ValidationsMacros5, Properties.Selravel.ValidationsMacros6);
                        System.Windows.Application.Current.Windows[0].Topmost = false;

                        #region WordMacroSecurityWindow

                        if (MessageBox.Show(sMessageMacros, "Selravel", MessageBoxButton.YesNo,
                            MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            word.Visible = true;
                            word.Activate();
                            // Searches the "Macro" command bar for the control with this Id. If
                            // none is found, the method returns true after the prompt.
                            foreach (CommandBarControl commandBarControl in word.CommandBars["Macro"].Controls)
                            {
                                if (commandBarControl.Id == 3627)
                                {
                                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.OfficeClosing, "");
                                    commandBarControl.Execute();
                                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.QuestionCompleted, "");
                                    MessageBox.Show(String.Format("{1}{0}{0}{2}", Environment.NewLine, Properties.Selravel.ValidationsMacros7, Properties.Selravel.ValidationsMacros8), "Selravel", MessageBoxButton.OK,
                                        MessageBoxImage.Information);
                                    bContinue = false;
                                    // Setting bCloseAllDocuments before LMSO_Close stops
                                    // word_DocumentBeforeClose from cancelling the document closes
                                    // during shutdown.
                                    bCloseAllDocuments = true;
                                    LMSO_Close(false);
                                    Thread.Sleep(5000);
                                    // After a five-second wait, a restart of the process is
                                    // requested and the current WPF application is shut down.
                                    System.Windows.Forms.Application.Restart();
                                    System.Windows.Application.Current.Shutdown();
                                    break;
                                }
                            }
                        }

                        #endregion WordMacroSecurityWindow

                        System.Windows.Application.Current.Windows[0].Topmost = true;
                    }
                }
                bMacrosSecurityChecked = true;
            }
            return bContinue;
        }
        #endregion
    }
}
