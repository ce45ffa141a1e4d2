/*
 * Checks whether the user has done a given Outlook task. It reads live state from the Outlook
 * object model, from the Word editor behind open message windows, from UI Automation trees of
 * Outlook windows, and from the registry and files on disk. A single method switches on
 * v.OutlookValidation, and each case sets v.bCorrect when its condition holds. Some cases need the
 * user to pass through a sequence of states, so they store markers in v.Parameters on one call and
 * test them on a later call with the same validation object. Exceptions that reach the outer
 * handlers are reported through LMSO_ValidationPerformed_Event, except COM errors with three
 * listed codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Automation;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Microsoft.Office.Core;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Outlook;

//Validators
using LMSOEnums;


namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Evaluates one validation of a question and writes the outcome to v.bCorrect. No case
        /// resets v.bCorrect to false first, so a case that finds nothing to check leaves whatever
        /// value it had on entry. Several cases also reassign it per inspector in a loop, so the
        /// last inspector checked can overwrite an earlier result. Parameters are read with the
        /// dictionary indexer, so a missing key throws KeyNotFoundException. That exception reaches
        /// the general catch below, except inside blocks that have their own empty catch.
        /// </summary>
        private void LMSOOutlook_Validate1(LMSOQuestions Question, LMSOValidation v)
        {
            // Every case runs inside this try, so an exception in one case stops the whole check.
            // The exception is then reported by the handlers at the end instead of propagating to
            // the caller.
            try
            {
                switch (v.OutlookValidation)
                {
                    // Two-step check. The first call that sees the navigation pane collapsed in
                    // the Mail module records Collapsed=Yes. A later call with that marker passes
                    // once the pane is no longer collapsed.
                    case LMSOOutlookVal.LMSOOutlook_Ribbon_Collapsed:

                        // Nothing is checked or recorded unless the explorer is showing the Mail
                        // module, so switching modules neither passes nor resets the check.
                        if (outExplorer != null && outExplorer.NavigationPane.CurrentModule.NavigationModuleType == OlNavigationModuleType.olModuleMail)
                        {
                            // Once the marker exists, the else branch is skipped, so the marker is
                            // never recorded twice. From then on the result simply follows the
                            // current collapsed state.
                            if (v.Parameters.Keys.Contains("Collapsed") && v.Parameters["Collapsed"] == "Yes")
                                v.bCorrect = !outExplorer.NavigationPane.IsCollapsed;
                            else if (outExplorer.NavigationPane.IsCollapsed)
                                LMSOSysTools.AddParameter(v.Parameters, "Collapsed", "Yes");
                        }

                        break;

                    // Two-step check driven by a UI Automation search for a menu item inside the
                    // explorer window. The first phase records ExistButtonShowRibbon when the item
                    // is found while the explorer is maximized. The second phase passes when the
                    // item can no longer be found and the marker is present.
                    case LMSOOutlookVal.LMSOOutlook_Ribbon_IsVisible:

                        if (outExplorer != null)
                        {
                            // The native window is located by the Outlook window class name
                            // together with the explorer caption. The automation search therefore
                            // targets the explorer the user is looking at, not another Outlook
                            // window.
                            IntPtr MyWindowHandle = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);

                            // Each condition narrows the search one level further, matching either
                            // an element name or a window class name. The order of the entries
                            // matters, because each entry is applied beneath the element matched
                            // by the previous one.
                            List<LMSOWindowElemntCondition> LowerRibbonElementList = new List<LMSOWindowElemntCondition>()
                            {
                                new LMSOWindowElemntCondition(AutomationElement.NameProperty, "MsoDockTop"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIAnchor"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISimpleButton")
                            };

                            // Both locals are filled by GetElementText through ref. Only its
                            // boolean return value is used in this case.
                            AutomationElementCollection tArrayShowRibbonCollections = null;
                            string tValueText = "";

                            bool resultShowRibbonSimpleButton = LMSOWindowElements.GetElementText(MyWindowHandle, null, LowerRibbonElementList, ControlType.MenuItem, ref tValueText, ref tArrayShowRibbonCollections);

                            // The pass branch needs the marker from an earlier call. A window in
                            // which the item was never found while maximized therefore cannot pass
                            // here.
                            if (!resultShowRibbonSimpleButton && v.Parameters.Keys.Contains("ExistButtonShowRibbon"))
                            {
                                v.bCorrect = true;

                                if (v.bCorrect)
                                {
                                    try
                                    {
                                        // After a pass, the explorer is restored to a normal
                                        // window at the top-left corner with height iWinHeight.
                                        // Any failure while moving it is ignored, so the pass
                                        // still stands.
                                        outExplorer.WindowState = OlWindowState.olNormalWindow;

                                        outExplorer.Top = 0;
                                        outExplorer.Left = 0;
                                        outExplorer.Height = iWinHeight;


                                        // winQuestions is a WPF window, so its properties are
                                        // changed through its Dispatcher. This runs the changes on
                                        // the thread that owns the window. Making it topmost again
                                        // brings the question window back in front of Outlook.
                                        winQuestions.Dispatcher.Invoke(new System.Action(() => { winQuestions.Topmost = true; }));
                                        winQuestions.Dispatcher.Invoke(new System.Action(() => { winQuestions.Activate(); }));


                                    }
                                    catch (System.Exception) { }

                                }
                            }
                            else if (resultShowRibbonSimpleButton && !v.Parameters.Keys.Contains("ExistButtonShowRibbon")
                                && outExplorer.WindowState == OlWindowState.olMaximized)
                            {
                                // The Contains check in the condition guarantees the key is
                                // absent, so Add cannot throw a duplicate-key exception here.
                                v.Parameters.Add("ExistButtonShowRibbon", "Yes");

                                // While the first phase is active, the question window stops being
                                // topmost, which lets the maximized Outlook window stay in front.
                                winQuestions.Dispatcher.Invoke(new System.Action(() => { winQuestions.Topmost = false; }));
                                winQuestions.Dispatcher.Invoke(new System.Action(() => { winQuestions.Activate(); }));
                            }
                        }

                        break;

                    case LMSOOutlookVal.LMSOOutlook_Message_OpenWindow:

                        // The automation path for a list item in a message window's ribbon, ending
                        // with an element named by the SignatureName parameter. The list is built
                        // before any inspector is examined, so a missing SignatureName key fails
                        // the whole case through the general catch.
                        List<LMSOWindowElemntCondition> LowerRibbonElementList1 = new List<LMSOWindowElemntCondition>()
                        {
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.LowerRibbon),
                            new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIOrderedGroup"),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.Include),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.Signature),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, ""),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.MenuGroup),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, ""),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, ""),
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty,  v.Parameters["SignatureName"])
                        };

                        // Every open inspector holding a mail item is examined. The loop stops at
                        // the first one that sets v.bCorrect to true.
                        foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                        {
                            if (oIn.CurrentItem is MailItem)
                            {
                                // Each message inspector has its own top-level window, found by
                                // class name and that inspector's caption.
                                IntPtr MyWindowHandle = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, oIn.Caption);

                                bool result, existform = false;

                                // The search is repeated until it fails. existform records whether
                                // it succeeded at least once. The loop ends only when
                                // GetElementText returns false.
                                do
                                {
                                    AutomationElementCollection tArrayCollections = null;
                                    string tValueText = "";

                                    // PropertyConditionFlags.IgnoreCase makes the name conditions
                                    // case-insensitive, unlike the Ribbon_IsVisible search above.
                                    result = LMSOWindowElements.GetElementText(MyWindowHandle, null, LowerRibbonElementList1, ControlType.ListItem, ref tValueText, ref tArrayCollections, PropertyConditionFlags.IgnoreCase);

                                    DebugMessage("Found: {0} Value: {1}", result, tValueText);

                                    if (result)
                                        existform = true;

                                } while (result);

                                // When the signature element was found and the body is edited
                                // through Word, every word must appear in the document text.
                                // Otherwise the mail body is searched for the Words parameter as a
                                // single string.
                                if (existform && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    // Splits Words on '/', trims the parts and drops empty ones.
                                    // For example, "Best regards / Sales" yields two words, and
                                    // each must be present.
                                    string[] wordsArray = v.Parameters["Words"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                                    // resultdocument starts false when no words remain after
                                    // splitting, so a Words value such as "/" cannot pass this
                                    // branch.
                                    bool result1 = false, resultdocument = wordsArray.Length != 0;

                                    string documentContent = ((Microsoft.Office.Interop.Word.Document)oIn.WordEditor).Content.Text.Trim();

                                    foreach (string word in wordsArray)
                                    {
                                        // The comparison is ordinal and ignores case, and it
                                        // matches substrings. "sale" is therefore found inside
                                        // "Sales".
                                        result1 = documentContent.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1;

                                        resultdocument &= result1;

                                        if (!resultdocument)
                                            break;
                                    }

                                    // This assignment can also set false, which overrides a true
                                    // result left by an earlier call.
                                    v.bCorrect = resultdocument;
                                }
                                else if (oIn.CurrentItem is MailItem && ((Microsoft.Office.Interop.Outlook.MailItem)oIn.CurrentItem).Body.IndexOf(v.Parameters["Words"], StringComparison.OrdinalIgnoreCase) > -1)
                                    v.bCorrect = true;

                                if (v.bCorrect)
                                    break;
                            }
                        }

                        break;

                    // Two-step check. Being outside the Calendar module records Calendar=No, and a
                    // later call passes once the Calendar module is current. Starting inside
                    // Calendar therefore does not pass until the user leaves and returns.
                    case LMSOOutlookVal.LMSOOutlook_Selected_Folders_Tag_Calendar:

                        if (outExplorer != null)
                        {
                            // The marker value must be exactly "No". That is the only value this
                            // case records.
                            if (v.Parameters.Keys.Contains("Calendar") && v.Parameters["Calendar"] == "No"
                                && outExplorer.NavigationPane.CurrentModule.NavigationModuleType == OlNavigationModuleType.olModuleCalendar)
                                v.bCorrect = true;
                            else if (outExplorer.NavigationPane.CurrentModule.NavigationModuleType != OlNavigationModuleType.olModuleCalendar)
                                LMSOSysTools.AddParameter(v.Parameters, "Calendar", "No");
                        }

                        break;

                    // Same two-step pattern as the Calendar case, applied to the Notes module with
                    // a Notes=No marker.
                    case LMSOOutlookVal.LMSOOutlook_Selected_Folders_Tag_Notes:

                        if (outExplorer != null)
                        {
                            if (v.Parameters.Keys.Contains("Notes") && v.Parameters["Notes"] == "No"
                                && outExplorer.NavigationPane.CurrentModule.NavigationModuleType == OlNavigationModuleType.olModuleNotes)
                                v.bCorrect = true;
                            else if (outExplorer.NavigationPane.CurrentModule.NavigationModuleType != OlNavigationModuleType.olModuleNotes)
                                LMSOSysTools.AddParameter(v.Parameters, "Notes", "No");
                        }

                        break;

                    // Both message-writing cases share one check of the open message's subject,
                    // recipients and body. The keyboard variant additionally needs a KeyPressed
                    // marker, or an OpenedAddressBook marker such as the address-book case
                    // records.
                    case LMSOOutlookVal.LMSOOutlook_Write_New_Message_With_Click_Mouse:
                    case LMSOOutlookVal.LMSOOutlook_Write_New_Message_With_Keys_Shortcut:

                        if (outExplorer != null)
                        {
                            try
                            {
                                // The parameters are refreshed before the Shortcut key is read.
                                // Any exception here, including a missing key, is swallowed so
                                // that the message checks below still run.
                                v.RefreshParameterString();
                                // When the hotkey check accepts the configured shortcut,
                                // KeyPressed is recorded. The marker stays in Parameters, so a
                                // later call can pass even after the keys are released.
                                if (v.Parameters.Keys.Contains("Shortcut") && InspectHotKeys.CheckHotKey("100", v.Parameters["Shortcut"]))
                                    LMSOSysTools.AddParameter(v.Parameters, "KeyPressed", "Yes");
                            }
                            catch (System.Exception) { }

                            try
                            {
                                // Only the first inspector holding a mail item is checked. Both
                                // outcomes of the comparison below break out of the loop.
                                foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                                {
                                    if (oIn.CurrentItem is MailItem)
                                    {
                                        MailItem currMsg = (MailItem)oIn.CurrentItem;

                                        // Content starts true only for a non-empty WordsBodyText.
                                        // A value made only of separators, such as "/", has a
                                        // nonzero length but yields no words, so the content test
                                        // holds.
                                        bool resultContent = v.Parameters["WordsBodyText"].Length > 0;
                                        // The same rule applies to To: an empty value fails, while
                                        // ";" alone yields no addresses and passes.
                                        bool resultTo = v.Parameters["To"].Length > 0;

                                        // Every '/'-separated word must occur in the plain-text
                                        // Body, ignoring case. The loop stops at the first missing
                                        // word.
                                        foreach (string word in v.Parameters["WordsBodyText"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty))
                                        {
                                            resultContent &= currMsg.Body.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1;
                                            
                                            if (!resultContent)
                                                break;
                                        }

                                        bool result = false;

                                        foreach (string mailTo in v.Parameters["To"].Split(';').Select(s => s.Trim()).Where(s => s != string.Empty))
                                        {
                                            result = false;

                                            foreach (Recipient rec in currMsg.Recipients)
                                            {
                                                // This is whole-string equality, not a substring
                                                // test. A display name or partial address does not
                                                // match.
                                                result = mailTo.Trim().Equals(rec.Address, StringComparison.OrdinalIgnoreCase);

                                                if (result)
                                                    break;
                                            }

                                            resultTo &= result;

                                            if (!resultTo)
                                                break;
                                        }

                                        // The keyboard variant needs a marker, while the mouse
                                        // variant passes on message content alone. Both also
                                        // require a non-null subject containing the Subject
                                        // parameter, plus both the To and content tests.
                                        v.bCorrect = ((v.OutlookValidation == LMSOOutlookVal.LMSOOutlook_Write_New_Message_With_Keys_Shortcut && v.Parameters.Keys.Contains("KeyPressed"))
                                            || (v.OutlookValidation == LMSOOutlookVal.LMSOOutlook_Write_New_Message_With_Keys_Shortcut && v.Parameters.Keys.Contains("OpenedAddressBook"))
                                            || (v.OutlookValidation == LMSOOutlookVal.LMSOOutlook_Write_New_Message_With_Click_Mouse))
                                            && currMsg.Subject != null && currMsg.Subject.IndexOf(v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase) > -1 && resultTo && resultContent;

                                        if (!v.bCorrect)
                                            break;
                                        else
                                        {
                                            // On a pass, a space is prepended to the subject of
                                            // the open item. The expected subject text is still
                                            // contained, so IndexOf keeps matching on later calls.
                                            currMsg.Subject = " " + currMsg.Subject;
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (System.Exception) { }
                        }

                        break;

                    // Passes when every '/'-separated word has at least one occurrence whose full
                    // range is bold. Only the first qualifying message inspector that passes stops
                    // the loop.
                    case LMSOOutlookVal.LMSOOutlook_Write_Text_In_Body_Bold:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    Microsoft.Office.Interop.Word.Document currWordDoc = (Microsoft.Office.Interop.Word.Document)oIn.WordEditor;

                                    // The text is taken from the Word document behind the
                                    // inspector, not from MailItem.Body. The positions found in it
                                    // are reused as Word range bounds below.
                                    string documentContent = currWordDoc.Content.Text.Trim();

                                    // An empty Words value fails. A value made only of '/' yields
                                    // no words and passes.
                                    bool resultWordsFind = v.Parameters["Words"].Length > 0;
                                    bool result = false;

                                    foreach (string word in v.Parameters["Words"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty))
                                    {
                                        // Each index from AllIndexesOf is treated as the start of
                                        // one occurrence of the word. The range end is that start
                                        // plus the word's length.
                                        var list = LMSOSysTools.AllIndexesOf(documentContent, word).ToList();
                                        result = false;

                                        foreach (var index in list)
                                        {
                                            object indexI = index;
                                            object indexIa = index + word.Length;

                                            // Word reports -1 for a fully bold range and a
                                            // different value when formatting is mixed. A word
                                            // that is only partly bold therefore does not count
                                            // for that occurrence.
                                            result = (currWordDoc.Range(ref indexI, ref indexIa).Font.Bold == -1);

                                            if (result)
                                                break;
                                        }

                                        // The word fails only if none of its occurrences is bold.
                                        // One bold occurrence among several plain ones is enough.
                                        resultWordsFind &= result;

                                        if (!resultWordsFind)
                                            break;
                                    }

                                    v.bCorrect = resultWordsFind;

                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;

                    // Passes when the HTML source of any open mail item contains the Theme
                    // parameter as a substring, ignoring case.
                    case LMSOOutlookVal.LMSOOutlook_Theme_Uses:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem)
                                {
                                    MailItem currMsg = (MailItem)oIn.CurrentItem;

                                    v.bCorrect = currMsg.HTMLBody.IndexOf(v.Parameters["Theme"], StringComparison.OrdinalIgnoreCase) > -1;

                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }

                        break;

                    // The check runs while no StyleIsValid marker exists or while it is Yes. Once
                    // the style is found missing and No is recorded, later calls skip the whole
                    // case.
                    case LMSOOutlookVal.LMSOOutlook_Style_Is_Valid:

                        if (outExplorer != null)
                        {
                            if (!v.Parameters.Keys.Contains("StyleIsValid") || v.Parameters.Keys.Contains("StyleIsValid") && v.Parameters["StyleIsValid"] == "Yes")
                            {
                                foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                                {
                                    if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                    {
                                        // Throttle: the first call only stores the current ticks
                                        // in LastExecuted. Later calls do the Word work at most
                                        // once per elapsed whole second.
                                        if (v.Parameters.Keys.Contains("LastExecuted"))
                                        {
                                            long ticksCheckMessageStyle = Convert.ToInt64(v.Parameters["LastExecuted"]);

                                            // Integer division truncates, so an elapsed time of
                                            // 0.9 s gives 0 and skips this call, while 1.2 s gives
                                            // 1 and runs it.
                                            if ((DateTime.Now.Ticks - ticksCheckMessageStyle) / TimeSpan.TicksPerSecond >= 1)
                                            {
                                                // The timestamp is updated before the Word calls, so
                                                // an exception below still counts as an attempt for
                                                // throttling.
                                                v.Parameters["LastExecuted"] = DateTime.Now.Ticks.ToString();

                                                Microsoft.Office.Interop.Word.Document currWordDoc = (Microsoft.Office.Interop.Word.Document)oIn.WordEditor;

                                                if (!v.Parameters.Keys.Contains("StyleIsValid"))
                                                {
                                                    // The style's existence is checked only once, with
                                                    // every "Char" removed from the name first; for
                                                    // example, "MyStyleChar" becomes "MyStyle". The Find
                                                    // below still uses the name unchanged.
                                                    if (LMSOSysTools.WordExistStyleName(currWordDoc, v.Parameters["QuickStyleName"].Contains("Char") ? v.Parameters["QuickStyleName"].Replace("Char", "") : v.Parameters["QuickStyleName"]))
                                                        LMSOSysTools.AddParameter(v.Parameters, "StyleIsValid", "Yes");
                                                    else
                                                        LMSOSysTools.AddParameter(v.Parameters, "StyleIsValid", "No");
                                                }

                                                if (currWordDoc.Application.Selection != null)
                                                {
                                                    // Search settings left in the Word application are
                                                    // reset before this Find is configured, so it starts
                                                    // from a known state.
                                                    LMSOSysTools.WordResetSearch(currWordDoc.Application);

                                                    // This Find belongs to the application's Selection,
                                                    // so a successful Execute also selects the matched
                                                    // text in the editor.
                                                    Microsoft.Office.Interop.Word.Find findObject = currWordDoc.Application.Selection.Find;

                                                    findObject.Text = v.Parameters["StartsWith"];
                                                    // The search requires both the StartsWith text and
                                                    // the QuickStyleName style. Execute returns true
                                                    // only when text with that style is found.
                                                    findObject.set_Style(v.Parameters["QuickStyleName"]);

                                                    v.bCorrect = findObject.Execute();
                                                }
                                            }
                                        }
                                        else
                                            LMSOSysTools.AddParameter(v.Parameters, "LastExecuted", DateTime.Now.Ticks.ToString());

                                        if (v.bCorrect)
                                            break;
                                    }
                                }
                            }
                        }

                        break;

                    // Passes when every '/'-separated word has at least one occurrence whose font
                    // color index name appears in the FontColorName parameter.
                    case LMSOOutlookVal.LMSOOutlook_Font_Color_Used:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    Microsoft.Office.Interop.Word.Document currWordDoc = (Microsoft.Office.Interop.Word.Document)oIn.WordEditor;

                                    string documentContent = currWordDoc.Content.Text.Trim();

                                    bool resultWordsFind = v.Parameters["Words"].Length > 0;
                                    bool result = false;

                                    foreach (string word in v.Parameters["Words"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty))
                                    {
                                        var list = LMSOSysTools.AllIndexesOf(documentContent, word).ToList();

                                        result = false;

                                        foreach (var index in list)
                                        {
                                            string foundFontColor;

                                            object indexI = index;
                                            object indexIa = index + word.Length;

                                            // ColorIndex is a Word color enumeration, so ToString
                                            // yields the member name, such as "wdRed", for defined
                                            // values.
                                            foundFontColor = currWordDoc.Range(ref indexI, ref indexIa).Font.ColorIndex.ToString();
                                            // This is a substring test on the parameter. A
                                            // FontColorName such as "wdRed,wdBlue" accepts both
                                            // colors, and any name contained in the parameter text
                                            // matches.
                                            result = v.Parameters["FontColorName"].Contains(foundFontColor);

                                            if (result)
                                                break;
                                        }

                                        resultWordsFind &= result;

                                        if (!resultWordsFind)
                                            break;
                                    }

                                    v.bCorrect = resultWordsFind;

                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;

                    // Two-step check. The address book is detected by the active window title, and
                    // the OpenedAddressBook marker is recorded. After that, any open message with
                    // a recipient equal to To passes.
                    case LMSOOutlookVal.LMSOOutlook_Open_Add_Contact_Open_Address_Book:

                        if (outExplorer != null)
                        {
                            // The title match ignores case and uses the window name mapped to the
                            // address-book entry in WindowNamesList.
                            if (!v.Parameters.Keys.Contains("OpenedAddressBook") &&
                                InspectWindows.GetActiveWindowTitle().IndexOf(WindowNamesList[LMSOEnumWindows.OutlookWindow_AddressBook], StringComparison.OrdinalIgnoreCase) > -1)
                                LMSOSysTools.AddParameter(v.Parameters, "OpenedAddressBook", "Yes");

                            if (v.Parameters.Keys.Contains("OpenedAddressBook"))
                            {
                                foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                                {
                                    if (oIn.CurrentItem is MailItem)
                                    {
                                        MailItem currMsg = (MailItem)oIn.CurrentItem;

                                        foreach (Recipient rec in currMsg.Recipients)
                                        {
                                            // The whole To parameter is compared with each
                                            // recipient address; it is not split. A recipient that
                                            // differs stops nothing, and the next one is tried.
                                            v.bCorrect = v.Parameters["To"].Equals(rec.Address, StringComparison.OrdinalIgnoreCase);

                                            if (v.bCorrect)
                                                break;
                                        }

                                        if (v.bCorrect)
                                            break;
                                    }
                                }
                            }
                        }

                        break;

                    // Passes when any hyperlink in any open message's Word document has an address
                    // containing the Hyperlink parameter, ignoring case.
                    case LMSOOutlookVal.LMSOOutlook_Add_Hyperlink_To_Text:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    MailItem currMsg = (MailItem)oIn.CurrentItem;
                                    Microsoft.Office.Interop.Word.Document currWordDoc = (Microsoft.Office.Interop.Word.Document)oIn.WordEditor;

                                    foreach (Microsoft.Office.Interop.Word.Hyperlink hl in currWordDoc.Hyperlinks)
                                    {
                                        v.bCorrect = hl.Address.IndexOf(v.Parameters["Hyperlink"], StringComparison.OrdinalIgnoreCase) > -1;

                                        if (v.bCorrect)
                                            break;
                                    }

                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }

                        break;

                    // Passes when File Explorer is in WindowNamesOpenedList and the message
                    // contains a picture, either inline or floating. Only the inline path also
                    // alters the subject.
                    case LMSOOutlookVal.LMSOOutlook_Add_Picture_To_Body_From_File_Explorer:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    MailItem currMsg = (MailItem)oIn.CurrentItem;
                                    Microsoft.Office.Interop.Word.Document currWordDoc = (Microsoft.Office.Interop.Word.Document)oIn.WordEditor;

                                    // Only the first inline shape is judged, because both outcomes
                                    // break. If that shape is not a picture, the floating shapes
                                    // are tried next.
                                    foreach (InlineShape ils in currWordDoc.InlineShapes)
                                    {
                                        v.bCorrect = WindowNamesOpenedList.Contains(LMSOEnumWindows.FileExplorerWindow)
                                            && (ils.Type == WdInlineShapeType.wdInlineShapePicture || ils.Type == WdInlineShapeType.wdInlineShapeLinkedPicture);

                                        if (!v.bCorrect)
                                            break;
                                        else
                                        {
                                            // A space is prepended to the subject on an
                                            // inline-picture pass.
                                            currMsg.Subject = " " + currMsg.Subject;
                                            break;
                                        }
                                    }

                                    if (v.bCorrect)
                                        break;

                                    // Any floating shape that is a picture or linked picture
                                    // passes, provided File Explorer was opened.
                                    foreach (Microsoft.Office.Interop.Word.Shape ils in currWordDoc.Shapes)
                                    {
                                        v.bCorrect = WindowNamesOpenedList.Contains(LMSOEnumWindows.FileExplorerWindow)
                                            && (ils.Type == Microsoft.Office.Core.MsoShapeType.msoPicture || ils.Type == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture);

                                        if (v.bCorrect)
                                            break;
                                    }

                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }

                        break;

                    // Every '/'-separated name in FilesName must be a case-insensitive substring
                    // of some attachment's file name on the same message.
                    case LMSOOutlookVal.LMSOOutlook_Add_File_As_Attachment_Using_Office_My_Project_Folder:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    MailItem currMsg = (MailItem)oIn.CurrentItem;

                                    string[] filesNameAttachment = v.Parameters["FilesName"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                                    // No names after splitting means an automatic fail for this
                                    // message.
                                    bool resultFilesName = filesNameAttachment.Length != 0;

                                    bool result = false;

                                    foreach (string fileName in filesNameAttachment)
                                    {
                                        result = false;

                                        foreach (Microsoft.Office.Interop.Outlook.Attachment attach in currMsg.Attachments)
                                        {
                                            result = fileName != string.Empty && attach.FileName.IndexOf(fileName, StringComparison.OrdinalIgnoreCase) > -1;

                                            if (result)
                                                break;
                                        }

                                        resultFilesName &= result;

                                        if (!resultFilesName)
                                            break;
                                    }

                                    v.bCorrect = resultFilesName;

                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;

                    // Checks the voting options and the reply-to addresses of the first matching
                    // message. VotingOptions is itself a ';'-separated string, and each expected
                    // option must be a substring of one of its entries.
                    case LMSOOutlookVal.LMSOOutlook_Add_Voting_Buttons_Reply_With:

                        if (outExplorer != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                            {
                                if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                                {
                                    MailItem currMsg = (MailItem)oIn.CurrentItem;

                                    string[] votesList = v.Parameters["VotingButtonsOptions"].Split(';').Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                                    // result stays false when VotingButtonsOptions yields no
                                    // options, so the case cannot pass without at least one
                                    // expected option.
                                    bool result = votesList.Length != 0;
                                    bool resultOptions = false;

                                    // A message without voting options is skipped entirely, and
                                    // v.bCorrect is left unchanged for it.
                                    if (currMsg.VotingOptions != null)
                                    {
                                        foreach (string vote in votesList)
                                        {
                                            resultOptions = false;

                                            foreach (string findVote in currMsg.VotingOptions.Split(';').Select(s => s.Trim()).Where(s => s != string.Empty))
                                            {
                                                resultOptions = vote != string.Empty && findVote.IndexOf(vote, StringComparison.OrdinalIgnoreCase) > -1;

                                                if (resultOptions)
                                                    break;
                                            }

                                            result &= resultOptions;

                                            if (!result)
                                                break;
                                        }

                                        string[] replies = v.Parameters["RepliesSentTo"].Split(';').Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                                        bool resultTo = false;
                                        // Every expected address must equal the Address of some
                                        // ReplyRecipients entry. When RepliesSentTo yields no
                                        // addresses, v.bCorrect is never assigned for this
                                        // message.
                                        bool resultReplies = replies.Length != 0;

                                        if (resultReplies)
                                        {
                                            foreach (string toTo in replies)
                                            {
                                                resultTo = false;

                                                foreach (Recipient rec in currMsg.ReplyRecipients)
                                                {
                                                    resultTo = toTo.Trim().Equals(rec.Address, StringComparison.OrdinalIgnoreCase);

                                                    if (resultTo)
                                                        break;
                                                }

                                                resultReplies &= resultTo;

                                                if (!resultReplies)
                                                    break;
                                            }

                                            v.bCorrect = resultReplies && result;

                                            if (v.bCorrect)
                                            {
                                                // On a pass, the To line is rewritten from the first
                                                // recipient's name plus a space. Recipients is a
                                                // one-based COM collection.
                                                currMsg.To = currMsg.Recipients[1].Name + " ";
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        break;

                    // Unlike most cases, this one does not require an explorer. The first message
                    // edited in Word must request both a read receipt and a delivery report.
                    case LMSOOutlookVal.LMSOOutlook_Add_Read_Receipt_To_Message:

                        foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                        {
                            if (oIn.CurrentItem is MailItem && oIn.WordEditor != null && oIn.WordEditor is Microsoft.Office.Interop.Word.Document)
                            {
                                MailItem currMsg = (MailItem)oIn.CurrentItem;

                                v.bCorrect = currMsg.ReadReceiptRequested && currMsg.OriginatorDeliveryReportRequested;

                                if (!v.bCorrect)
                                    break;
                                else
                                {
                                    // A space is prepended to the subject on a pass. Either
                                    // outcome stops the loop, so only the first such message is
                                    // judged.
                                    currMsg.Subject = " " + currMsg.Subject;
                                    break;
                                }
                            }
                        }

                        break;

                    case LMSOOutlookVal.LMSOOutlook_HotKey:

                        // Passes while the explorer exists and the hotkey check accepts
                        // KeyToPress. No marker is kept, so the result holds only for this call.
                        v.bCorrect = outExplorer != null && InspectHotKeys.CheckHotKey("000", v.Parameters["KeyToPress"]);

                        break;

                    case LMSOOutlookVal.LMSOOutlook_Autotext_Follow_Up:

                        // IndexOf with a string uses a culture-sensitive, case-sensitive
                        // comparison. Any active window title containing "RE" anywhere passes,
                        // even without an explorer.
                        if (InspectWindows.GetActiveWindowTitle().IndexOf("RE") > -1)
                            v.bCorrect = true;
                        else
                        {
                            // Otherwise, an inline reply open in the explorer's reading pane also
                            // passes.
                            if (outExplorer != null && outExplorer.ActiveInlineResponse != null)
                                v.bCorrect = true;
                        }

                        break;

                    // Needs exactly one selected mail item. Its reminder must fall within five
                    // minutes of the Minutes parameter, checked during the five minutes after the
                    // reminder first comes within 30 minutes.
                    case LMSOOutlookVal.LMSOOutlook_Message_Remind_Me_Before_30min:

                        if (outExplorer != null && outExplorer.Selection.Count == 1 && outExplorer.Selection[1] is MailItem)
                        {
                            DateTime TimeOfReminder = ((MailItem)outExplorer.Selection[1]).ReminderTime;
                            // The minutes remaining until the reminder are truncated toward zero.
                            // A reminder 27.8 minutes away gives 27, and one already 2.5 minutes
                            // past gives -2.
                            int MinRemaining = (int)TimeOfReminder.Subtract(DateTime.Now).TotalMinutes;

                            // The first time the reminder is within 30 minutes, the current time
                            // in whole seconds is stored as Time. The marker is never cleared
                            // here.
                            if (MinRemaining <= 30 && !v.Parameters.Keys.Contains("Time"))
                                LMSOSysTools.AddParameter(v.Parameters, "Time", (DateTime.Now.Ticks / TimeSpan.TicksPerSecond).ToString());

                            if (v.Parameters.Keys.Contains("Time"))
                            {
                                long ticksInitialTime = long.Parse(v.Parameters["Time"]);
                                // Seconds elapsed since Time was stored. On the call that stores
                                // it, this is normally 0, which the next test rejects.
                                long ticksRefreshedTime = DateTime.Now.Ticks / TimeSpan.TicksPerSecond - ticksInitialTime;

                                // The check only runs while more than 0 and at most 300 seconds
                                // have passed. After that the case can no longer pass.
                                if (ticksRefreshedTime > 0 && ticksRefreshedTime <= 5 * 60)
                                {
                                    int minExpected = int.Parse(v.Parameters["Minutes"]);
                                    // Inclusive window of ±5 minutes. With Minutes=30, remaining
                                    // values from 25 to 35 pass, so 27 passes and 24 fails.
                                    v.bCorrect = (minExpected - 5 <= MinRemaining && minExpected + 5 >= MinRemaining);
                                }
                            }
                        }

                        break;

                    // With exactly one item selected, exactly one attachment must be selected. Its
                    // file name must start with FileName, ignoring case; AttachmentSelection is
                    // one-based.
                    case LMSOOutlookVal.LMSOOutlook_Attachment_Select:

                        if (outExplorer != null && outExplorer.Selection.Count == 1)
                            v.bCorrect = outExplorer.AttachmentSelection.Count == 1 && outExplorer.AttachmentSelection[1].FileName.StartsWith(v.Parameters["FileName"], StringComparison.OrdinalIgnoreCase);

                        break;

                    case LMSOOutlookVal.LMSOOutlook_Attachment_Save_Attachment:

                        // Runs only while the attachments-manager window is in
                        // WindowNamesOpenedList. Every '/'-separated name must be a prefix of some
                        // file in the target folder.
                        if (outExplorer != null && WindowNamesOpenedList.Contains(LMSOEnumWindows.MessageAttachmentsManagerWindow))
                        {
                            string[] filesNameAttachment = v.Parameters["FileNames"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                            bool result = false;
                            bool resultFilesName = filesNameAttachment.Length != 0;

                            // The folder is FolderName under sMyProjectsFilesPath. A missing
                            // folder makes GetFiles throw, which fails the case through the
                            // general catch.
                            string manualsPath = Path.Combine(sMyProjectsFilesPath, v.Parameters["FolderName"]);

                            foreach (string fileName in filesNameAttachment)
                            {
                                result = false;

                                // Directory.GetFiles without a pattern lists only the top-level
                                // files of the folder, not subfolders.
                                foreach (string file in Directory.GetFiles(manualsPath))
                                {
                                    result = Path.GetFileName(file).StartsWith(fileName, StringComparison.OrdinalIgnoreCase);

                                    if (result)
                                        break;
                                }

                                resultFilesName &= result;

                                if (!resultFilesName)
                                    break;
                            }

                            v.bCorrect = resultFilesName;
                        }

                        break;

                    case LMSOOutlookVal.LMSOOutlook_Attachment_Save_Autotext:

                        if (outExplorer != null)
                        {
                            // The extension of FileName is replaced by the Format parameter. For
                            // example, FileName "Report.docx" with Format "pdf" checks for
                            // Report.pdf directly in sMyProjectsFilesPath.
                            string attachmentName = Path.GetFileNameWithoutExtension(v.Parameters["FileName"]);
                            v.bCorrect = File.Exists(Path.Combine(sMyProjectsFilesPath, string.Format("{0}.{1}", attachmentName, v.Parameters["Format"])));
                        }

                        break;

                    // Finds, inside the full-page host element, a list item named by
                    // autoText.OutlookPrintTableSytle. The case passes when the first such item is
                    // selected.
                    case LMSOOutlookVal.LMSOOutlook_Print_Printer_Select_Print_Table_Style:

                        if (outExplorer != null)
                        {
                            IntPtr MyWindowHandle = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);

                            AutomationElementCollection tArrayListCollections = null;
                            string tValueText = "";

                            LMSOWindowElements.GetElementText(MyWindowHandle, new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "FullpageUIHost"), TreeScope.Descendants, new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.OutlookPrintTableSytle), ControlType.ListItem, ref tValueText, ref tArrayListCollections);

                            if (tArrayListCollections != null && tArrayListCollections.Count > 0)
                            {
                                // GetCurrentPattern throws InvalidOperationException if the
                                // element does not support the selection pattern. That exception
                                // ends in the general catch.
                                SelectionItemPattern resultItem = (SelectionItemPattern)tArrayListCollections[0].GetCurrentPattern(SelectionItemPattern.Pattern);
                                v.bCorrect = resultItem.Current.IsSelected;
                            }
                        }

                        break;

                    // Passes when any simple button under the slab container has a name exactly
                    // equal to the Button parameter. The == comparison is ordinal and
                    // case-sensitive.
                    case LMSOOutlookVal.LMSOOutlook_Backstage_Button_Exists:

                        if (outExplorer != null)
                        {
                            IntPtr MyWindowHandle = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);

                            AutomationElementCollection tArrayButtonCollections = null;
                            string tValueText = "";

                            LMSOWindowElements.GetElementText(MyWindowHandle, new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISlabContainer"), TreeScope.Descendants, new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISimpleButton"), ControlType.Button, ref tValueText, ref tArrayButtonCollections);

                            if (tArrayButtonCollections != null && tArrayButtonCollections.Count > 0)
                            {
                                foreach (AutomationElement buttonElement in tArrayButtonCollections)
                                {
                                    if (buttonElement.Current.Name == v.Parameters["Button"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }

                        break;

                    // Reads the signature text file from the signatures folder named in the Office
                    // registry settings. The case passes when every '/'-separated word appears in
                    // it.
                    case LMSOOutlookVal.LMSOOutlook_Add_Signature_Find_In_Folder_By_Its_Path:

                        if (outExplorer != null)
                        {
                            // The first four characters of the Outlook version string select the
                            // registry subkey. A version string shorter than four characters makes
                            // Substring throw.
                            string Version = outlook.Version.Substring(0, 4);

                            string regSigPath = string.Format(@"Software\Microsoft\Office\{0}\Common\General", Version);
                            string regKeyValue = "";

                            // The key is opened read-only under the current user. If it is absent,
                            // regKeyValue keeps its initial value.
                            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regSigPath, false))
                            {
                                if (key != null)
                                    regKeyValue = (string)key.GetValue("Signatures");
                            }

                            // The file is the plain-text copy of the signature, named after
                            // SignatureName, inside the folder under the roaming application-data
                            // Microsoft directory.
                            string signaturePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", regKeyValue, string.Format("{0}.txt", v.Parameters["SignatureName"]));

                            if (File.Exists(signaturePath))
                            {
                                // Encoding.Default is the system's ANSI code page on .NET
                                // Framework, so the text is decoded with it.
                                string documentContent = File.ReadAllText(signaturePath, System.Text.Encoding.Default);

                                string[] wordsArray = v.Parameters["Words"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                                bool result = false, resultwords = wordsArray.Length != 0;

                                foreach (string word in wordsArray)
                                {
                                    result = documentContent.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1;
                                    resultwords &= result;

                                    if (!resultwords)
                                        break;
                                }

                                v.bCorrect = resultwords;
                            }
                        }

                        break;

                    // Three-step check on a table view of a mail folder. Having no grouping
                    // records No, then grouping by conversation changes the marker to Yes, and
                    // removing the grouping again passes.
                    case LMSOOutlookVal.LMSOOutlook_View_Group_Conversation_Not_Applied:

                        if (outExplorer != null && outExplorer.CurrentFolder.CurrentView.ViewType == OlViewType.olTableView && outExplorer.CurrentFolder.DefaultItemType == OlItemType.olMailItem)
                        {
                            TableView fView = (TableView)outExplorer.CurrentFolder.CurrentView;

                            // Passes only from the Yes state. Grouping removed before the
                            // conversation grouping was ever applied just keeps the marker at No.
                            if (v.Parameters.Keys.Contains("ExistGroupView") && v.Parameters["ExistGroupView"] == "Yes" && fView.GroupByFields.Count == 0)
                                v.bCorrect = true;
                            else if (v.Parameters.Keys.Contains("ExistGroupView") && v.Parameters["ExistGroupView"] == "No"
                                && fView.GroupByFields.Count == 1 && fView.GroupByFields[1].Class == OlObjectClass.olOrderField && fView.GroupByFields[1].ViewXMLSchemaName.Contains("thread-topic"))
                                v.Parameters["ExistGroupView"] = "Yes";
                            else if (fView.GroupByFields.Count == 0)
                                LMSOSysTools.AddParameter(v.Parameters, "ExistGroupView", "No");
                        }

                        break;

                    // The view mode's enum member name, such as "olCalendarViewDay", must equal
                    // the CalendarView parameter exactly, including case.
                    case LMSOOutlookVal.LMSOOutlook_Calendar_View_Current_View:

                        if (outExplorer != null && outExplorer.CurrentView is CalendarView)
                        {
                            CalendarView cv = outExplorer.CurrentView as CalendarView;

                            v.bCorrect = cv.CalendarViewMode.ToString() == v.Parameters["CalendarView"];
                        }

                        break;

                    case LMSOOutlookVal.LMSOOutlook_Calendar_View_Go_To_Today:

                        if (outExplorer != null && outExplorer.CurrentView is CalendarView)
                        {
                            CalendarView cv = outExplorer.CurrentView as CalendarView;

                            // && binds tighter than ||, so the DateTime[] type test applies only
                            // to day mode. Month mode is accepted without it.
                            if (cv.CalendarViewMode == OlCalendarViewMode.olCalendarViewMonth
                                || cv.CalendarViewMode == OlCalendarViewMode.olCalendarViewDay && cv.DisplayedDates is System.DateTime[])
                            {
                                System.DateTime[] cvDispArray = cv.DisplayedDates as System.DateTime[];

                                // Passes when exactly one date is shown and that date is
                                // today.
                                v.bCorrect = cvDispArray.Length == 1 && cvDispArray[0].Date == DateTime.Today;
                            }
                        }

                        break;

                    case LMSOOutlookVal.LMSOOutlook_Calendar_View_Item_Datas_Match_Valid:

                        if (outExplorer != null && outExplorer.CurrentView is CalendarView)
                        {
                            CalendarView cv = outExplorer.CurrentView as CalendarView;

                            // Here the parentheses put the DateTime[] test on month mode instead,
                            // so day mode is accepted without it.
                            if (cv.CalendarViewMode == OlCalendarViewMode.olCalendarViewDay || (cv.CalendarViewMode == OlCalendarViewMode.olCalendarViewMonth && cv.DisplayedDates is System.DateTime[]))
                            {
                                System.DateTime[] cvDispArray = cv.DisplayedDates as System.DateTime[];

                                // Exactly one displayed date and exactly one selected item are
                                // required. The selection is cast with as, so a non-appointment
                                // gives null.
                                if (cvDispArray.Length == 1 && outExplorer.Selection.Count == 1)
                                {
                                    AppointmentItem item = outExplorer.Selection[1] as AppointmentItem;

                                    if (string.Equals(item.Subject, v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase))
                                    {
                                        // SetFormatTimeString prepares StartTime for the 12-hour
                                        // "hh:mmtt" pattern parsed with the invariant culture. For
                                        // example, "09:30PM" gives hour 21, minute 30.
                                        DateTime TimeOfEvent = DateTime.ParseExact(LMSOSysTools.SetFormatTimeString(v.Parameters["StartTime"]), "hh:mmtt", System.Globalization.CultureInfo.InvariantCulture);
                                        DateTime TimeOfEvenht = DateTime.ParseExact(LMSOSysTools.SetFormatTimeString(v.Parameters["EndTime"]), "hh:mmtt", System.Globalization.CultureInfo.InvariantCulture);

                                        // Only hours and minutes are compared, so an appointment
                                        // at the right times on another date still passes.
                                        v.bCorrect = item.Start.Hour == TimeOfEvent.Hour && item.Start.Minute == TimeOfEvent.Minute && item.End.Hour == TimeOfEvenht.Hour && item.End.Minute == TimeOfEvenht.Minute;
                                    }
                                }
                            }
                        }
                        break;

                    // Checks open appointment windows for a matching subject, location, start and
                    // end time, and body words. The loop does not stop on a pass, so the last
                    // matching appointment decides the result.
                    case LMSOOutlookVal.LMSOOutlook_Calendar_View_Item_Appointment_New_Message_Opened:

                        foreach (Microsoft.Office.Interop.Outlook.Inspector oIn in outlook.Inspectors)
                        {
                            if (oIn.CurrentItem is AppointmentItem)
                            {
                                AppointmentItem item = oIn.CurrentItem as AppointmentItem;

                                // Times are parsed for each appointment inspector before the
                                // subject is compared. Missing or badly formatted times fail the
                                // whole case through the catches.
                                DateTime TimeOfEvent = DateTime.ParseExact(LMSOSysTools.SetFormatTimeString(v.Parameters["StartTime"]), "hh:mmtt", System.Globalization.CultureInfo.InvariantCulture);
                                DateTime TimeOfEvenht = DateTime.ParseExact(LMSOSysTools.SetFormatTimeString(v.Parameters["EndTime"]), "hh:mmtt", System.Globalization.CultureInfo.InvariantCulture);

                                if (string.Equals(item.Subject, v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase)
                                    && string.Equals(item.Location, v.Parameters["Location"], StringComparison.OrdinalIgnoreCase)
                                    && item.Start.Hour == TimeOfEvent.Hour && item.Start.Minute == TimeOfEvent.Minute && item.End.Hour == TimeOfEvenht.Hour && item.End.Minute == TimeOfEvenht.Minute)
                                {
                                    // An empty WordsBodyText fails. Otherwise every '/'-separated
                                    // word must occur in the appointment body, ignoring case.
                                    bool resultContent = v.Parameters["WordsBodyText"].Length > 0;

                                    foreach (string word in v.Parameters["WordsBodyText"].Split('/').Select(s => s.Trim()).Where(s => s != string.Empty))
                                    {
                                        resultContent &= item.Body.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1;

                                        if (!resultContent)
                                            break;
                                    }

                                    v.bCorrect = resultContent;
                                }
                            }
                        }

                        break;
                }
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                // COM errors with these three codes end the check silently. Any other COM error is
                // reported as a validation failure that names the question, the validation and the
                // message.
                if (cex.ErrorCode != -2147418111 && cex.ErrorCode != -2146823683 && cex.ErrorCode != -2146822454)
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationFail,
                        string.Format("Failed on LMSOOutlook_Validate1, COMException: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                        Question.idQuestion, Question.iOrder, (byte)v.OutlookValidation, v.OutlookValidation.ToString(), v.iOrder, cex.Message));

            }
            catch (System.Exception ex)
            {
                // Every other exception is reported, including a missing parameter key, a failed
                // cast or a failed parse. The validation is cast to byte for its numeric id next
                // to its name.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationFail,
                    string.Format("Failed on LMSOOutlook_Validate1: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                    Question.idQuestion, Question.iOrder, (byte)v.OutlookValidation, v.OutlookValidation.ToString(), v.iOrder, ex.Message));
            }
        }
    }
}
