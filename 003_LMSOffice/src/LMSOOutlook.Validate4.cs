/*
 * Checks one Outlook validation step of a question by switching on v.OutlookValidation and
 * inspecting live Outlook state: the explorer selection, the folder tree of the first store, open
 * mail inspectors and their Word editors, or UI Automation text read from Outlook windows. Several
 * cases rely on WindowNamesOpenedList, a shared list of window names recorded elsewhere, and two
 * of them remove the entry they consumed. Others keep "true"/"true2" markers in v.Parameters so a
 * multi-stage check can be completed across repeated calls with the same validation object.
 * Exceptions are reported as Failed through LMSO_ValidationPerformed_Event, except two COM error
 * codes that are ignored.
 */
using LMSOEnums;
using LMSOffice;
using LMSOHelpers;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;


namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Question is used only to build error messages. v carries the validation kind, the
        /// Parameters dictionary, and the bCorrect result; most cases only ever set bCorrect to
        /// true, so a pass from an earlier call is never undone.
        /// </summary>
        private void LMSOOutlook_Validate4(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                // Validation kinds without a case here leave v untouched.
                switch (v.OutlookValidation)
                {
                    case LMSOOutlookVal.CloseFolder:
                        if (outExplorer != null)
                        {
                            // The OutlookDelItem entry is removed whether or not the check passed,
                            // so a later call passes only if that window name is recorded again.
                            if (WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookDelItem))
                            {
                                v.bCorrect = true;
                            }
                            WindowNamesOpenedList.Remove(LMSOEnumWindows.OutlookDelItem);
                        }
                        break;
                    case LMSOOutlookVal.DeleteEmail:
                        if (outExplorer != null)
                        {
                            // Same consume-once pattern as CloseFolder, but keyed on the
                            // OutlookOpenFolder window name.
                            if (WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookOpenFolder))
                            {
                                v.bCorrect = true;
                            }
                            WindowNamesOpenedList.Remove(LMSOEnumWindows.OutlookOpenFolder);
                        }
                        break;
                    case LMSOOutlookVal.CheckCategory:
                        // Outlook Selection is 1-based, so index 1 is the single selected item.
                        // Categories is compared as a whole string, so an item with "A, B" does
                        // not match "A". A selected item that is not a MailItem makes the cast
                        // throw, and the outer catch reports it as Failed.
                        if (outExplorer != null)
                            if (outExplorer.Selection.Count == 1)
                                if (((MailItem)outExplorer.Selection[1]).Categories == v.Parameters["NameCategory"])
                                    v.bCorrect = true;
                        break;
                    case LMSOOutlookVal.CheckFolder:
                        // Stores is 1-based, so this scans the top-level folders of the first
                        // store. Only the first child of each folder is compared: an Inbox with
                        // children [Projects, Archive] does not match NameFolder "Archive".
                        if (outExplorer != null)                        
                            foreach (MAPIFolder subFolder in outlook.Session.Stores[1].GetRootFolder().Folders)
                            {
                                // Names are taken in collection order; index 0 is read only after
                                // the Count check below guarantees at least one child.
                                List<String> subFolderNames = subFolder.Folders.Cast<MAPIFolder>().Select(delegate(MAPIFolder a) { return a.Name; }).ToList();
                                if ((subFolder.Folders.Count >= 1) && (subFolderNames[0].ToString() == v.Parameters["NameFolder"]))
                                    v.bCorrect = true;
                                // Stops at the first matching folder.
                                if (v.bCorrect)
                                    break;
                            }                        
                        break;
                    case LMSOOutlookVal.ChecknewBuildingMeeting:
                        // Each open inspector showing a mail item with a Word editor is examined;
                        // a pass in any one of them is enough.
                        foreach (Inspector inspector in outlook.Inspectors)
                        { 
                            if ((inspector.CurrentItem is MailItem) && inspector.WordEditor != null && inspector.WordEditor is Microsoft.Office.Interop.Word.Document)
                            {
                                var wordEditor = (Microsoft.Office.Interop.Word.Document)inspector.WordEditor;
                                // The inspector caption identifies which top-level Outlook window
                                // to search among windows of that class.
                                IntPtr IntPrt = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, inspector.Caption);

                                List<LMSOWindowElemntCondition> lstConditions = new List<LMSOWindowElemntCondition>();
                                // The Edit control is matched by its automation name and the
                                // RichEdit20W class; its text is returned through strElementName.
                                lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.NameProperty, autoText.Newbuilding));
                                lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.ClassNameProperty, "RichEdit20W"));
                                string strElementName = "";


                                System.Windows.Automation.AutomationElementCollection elenColl = null;
                                LMSOWindowElements.GetElementText(IntPrt, null, lstConditions, (System.Windows.Automation.ControlType.Edit), ref strElementName, ref elenColl);
                                // Finding either fixed phrase (English or Spanish) stores the
                                // "true" marker in v.Parameters. The marker outlives this call, so
                                // the phrase and the building name may be satisfied in different
                                // inspectors or calls.
                                if (wordEditor.Content.Text.Trim().Contains("destination is never a place,") || wordEditor.Content.Text.Trim().Contains("Nuestro destino nunca es un lugar"))
                                    LMSOSysTools.AddParameter(v.Parameters, "true", "");
                                // A pass needs both the stored marker and NameBuilding appearing
                                // somewhere in the field text.
                                if (v.Parameters.ContainsKey("true") && strElementName.Contains(v.Parameters["NameBuilding"]))
                                {
                                    v.bCorrect = true;
                                }

                            }
                        }
                        break;
                    case LMSOOutlookVal.CheckHyperLink:
                        // Three stages are chained through markers: field text containing wordLing
                        // adds "true"; then at least one hyperlink in the message adds "true2";
                        // then the OutlookParag window name must be recorded. The markers persist,
                        // so each stage can be met in a different call.
                        foreach (Inspector inspector in outlook.Inspectors)
                        {
                            if ((inspector.CurrentItem is MailItem) && inspector.WordEditor != null && inspector.WordEditor is Microsoft.Office.Interop.Word.Document)
                            {
                                var wordEditor = (Microsoft.Office.Interop.Word.Document)inspector.WordEditor;

                                IntPtr IntPrt= InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, inspector.Caption);

                                List<LMSOWindowElemntCondition> lstConditions = new List<LMSOWindowElemntCondition>();
                                lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.NameProperty, autoText.InsertHyperlink));
                                lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.ClassNameProperty, "RichEdit20W"));
                                string strElementName = "";


                                System.Windows.Automation.AutomationElementCollection elenColl = null;
                                LMSOWindowElements.GetElementText(IntPrt, null, lstConditions, (System.Windows.Automation.ControlType.Edit), ref strElementName, ref elenColl);
                                if (strElementName.Contains(v.Parameters["wordLing"]))
                                    LMSOSysTools.AddParameter(v.Parameters, "true", "");
                                if (v.Parameters.ContainsKey("true") && wordEditor.Content.Hyperlinks.Count >= 1)
                                    LMSOSysTools.AddParameter(v.Parameters, "true2", "");

                                if (v.Parameters.ContainsKey("true2") && WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookParag))
                                {
                                    v.bCorrect = true;
                                }
                                

                            }
                        }
                        break;
                    case LMSOOutlookVal.CheckRadioAction:
                        // Passes when an open mail contains Text in its body (case-insensitive),
                        // has exactly the Subject given (case-sensitive ==), and its Word content
                        // holds one of the two fixed phrases.
                        foreach (Inspector inspector in outlook.Inspectors)
                        {
                            if ((inspector.CurrentItem is MailItem) && inspector.WordEditor != null && inspector.WordEditor is Microsoft.Office.Interop.Word.Document)
                            {
                                var wordEditor = (Microsoft.Office.Interop.Word.Document)inspector.WordEditor;
                                
                                // Body and the Word editor content are two views of the same item:
                                // the body carries the search text, and the editor text carries
                                // the phrase.
                                var mailItem = (inspector.CurrentItem as MailItem);
                                string wordText = wordEditor.Content.Text.Trim();
                                if (mailItem.Body.IndexOf(v.Parameters["Text"], StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    if ((inspector.CurrentItem as MailItem).Subject == v.Parameters["Subject"])
                                        LMSOSysTools.AddParameter(v.Parameters, "true2", "");
                                    if (v.Parameters.ContainsKey("true2") && (wordText.Contains("destination is never a place,") || wordText.Contains("Nuestro destino nunca es un lugar")))
                                        v.bCorrect = true;
                                }
                            }                                
                        }
                        break;
                    case LMSOOutlookVal.CheckFolderItems:
                        if (outExplorer != null)
                        {
                            // Folder collections are 1-based, so root[2] is the second top-level
                            // folder of the first store, while the name lists below are 0-based
                            // .NET lists.
                            Folders root = outlook.Session.Stores[1].GetRootFolder().Folders;
                            MAPIFolder rootSubs = root[2];
                            List<String> rootSubsS = rootSubs.Folders.Cast<MAPIFolder>().Select(delegate(MAPIFolder a) { return a.Name; }).ToList();
                            // Item counts are turned into strings so they can be compared with "2"
                            // below.
                            List<String> rootSubsNum = rootSubs.Folders.Cast<MAPIFolder>().Select(delegate(MAPIFolder a) { return Convert.ToString(a.Items.Count); }).ToList();
                            if (rootSubs.Folders.Count >= 1)
                            {
                                // Passes when the first subfolder has either accepted name and
                                // exactly two items.
                                if ((rootSubsS[0].ToString().IsEqualTo("Admin Items") || rootSubsS[0].ToString().IsEqualTo("Elementos Admin")) && rootSubsNum[0].ToString() == "2")
                                    v.bCorrect = true;
                            }
                            else
                            {
                                // If the second top-level folder has no subfolders, the third one
                                // is checked instead. Here only a name containing "Elementos
                                // Admin" (ignoring case) is required, and the item count is not
                                // checked.
                                Folders root2 = root[3].Folders;
                                if (root2.Count >= 1)
                                {
                                    if (root2[1].Name.IndexOf("Elementos Admin", StringComparison.OrdinalIgnoreCase) > -1)
                                        v.bCorrect = true;
                                }
                            }
                        }                        
                        break;
                    case LMSOOutlookVal.CheckOrderFolder:
                        if (outExplorer != null)
                        {
                            var rootMulti = outlook.Session.Stores[1].GetRootFolder().Folders[2];
                            if (rootMulti.Folders.Count >= 1)
                            {
                                // Runs from 1 to Count because Outlook folder indexing is 1-based.
                                // The name must equal "Urgent" or "Urgente" exactly, and that
                                // folder must hold exactly one item.
                                for(int i = 1; i <= rootMulti.Folders.Count; i++)
                                {
                                    if (rootMulti.Folders[i].Name.ToString().Equals("Urgent") || rootMulti.Folders[i].Name.ToString().Equals("Urgente"))
                                    {
                                        if (rootMulti.Folders[i].Items.Count == 1)
                                        {
                                            v.bCorrect = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOOutlookVal.CheckEmailsInFolder:
                        if (outExplorer != null)
                        {
                            // PathToFolder uses '/' separators, e.g. "Inbox/Projects" becomes
                            // ["Inbox", "Projects"]. A non-numeric NumOfEmails makes int.Parse
                            // throw, and the outer catch reports it as Failed.
                            var folders = v.Parameters["PathToFolder"].Split('/'); 
                            var numOfEmails = int.Parse(v.Parameters["NumOfEmails"]);
                            // The walk starts at the session's first top-level folder, usually the
                            // root of the first mailbox.
                            MAPIFolder folder = outExplorer.Session.Folders.GetFirst();
                             foreach (string folderName in folders)
                            {
                                Folders subFolders = folder.Folders;

                                bool found = false;
                                // dynamic lets the matched element be assigned straight to the
                                // MAPIFolder variable. Segments are compared case-insensitively
                                // after trimming.
                                foreach (dynamic subFolder in subFolders)
                                {
                                    if (subFolder.Name.ToLower().Trim() == folderName.ToLower().Trim())
                                    {
                                        found = true;
                                        folder = subFolder;
                                        break;
                                    }
                                }
                            
                                // A missing segment ends the walk with bCorrect unchanged.
                                if (!found)
                                    break;

                                // The end is detected by name, not position. For "A/B/A", the
                                // first step lands on a folder named "A", which equals the last
                                // segment, so A's count is checked there and the walk stops.
                                if (folder.Name.ToLower().Trim() == folders.Last().ToLower().Trim())
                                {
                                    // This is the only case that can also set bCorrect back to
                                    // false.
                                    v.bCorrect = (folder.Items.Count == numOfEmails);
                                    break;
                                }
                            }
                           
                        }
                        break;
                    case LMSOOutlookVal.CheckExpMessage:
                        // Requires the OutlookCategory window name to be recorded; the first
                        // selected item must be a mail item.
                        if (outExplorer != null && WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookCategory))
                        {
                            MailItem selOutMessage = (MailItem)outExplorer.Selection[1];
                            // "true2" is added only after this test, so the first call with
                            // OutlookCategory recorded just sets the marker. A later call can pass
                            // if the flag request is "Follow up" or "Seguimiento" and Categories
                            // is not null.
                            if (v.Parameters.ContainsKey("true2") && ((selOutMessage.FlagRequest).IsEqualTo("Follow up") || (selOutMessage.FlagRequest).IsEqualTo("Seguimiento")) && selOutMessage.Categories != null)
                                v.bCorrect = true;
                            if (WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookCategory))
                                LMSOSysTools.AddParameter(v.Parameters, "true2", "");
                            if (WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookCat))
                                LMSOSysTools.AddParameter(v.Parameters, "true", "");
                        }
                        else if (outExplorer != null && WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookCat) || WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookManageQ))
                        {
                            v.bCorrect = true;
                        }
                        break;
                    case LMSOOutlookVal.ExpandPaneFavorites:
                        if (outExplorer != null)
                        {
                            // The two condition sets differ only in the third automation text, so
                            // either of two shortcut labels can be located.
                            List<object> autoDewEnumL = new List<object>();
                            autoDewEnumL.Add(new string[] { autoText.ManageQ, autoText.QuickStep, autoText.shortcutKey });
                            autoDewEnumL.Add(new string[] { autoText.ManageQ, autoText.QuickStep, autoText.shortcutKey2 });

                            // Each entry is a string array, so the dynamic indexing below yields
                            // strings. Show simply returns its argument's string form.
                            autoDewEnumL.ForEach(delegate (dynamic M_Autotext)
                            {
                                // A per-entry try means a failure on the first condition set does
                                // not stop the second. The return only leaves this delegate, and
                                // nothing is reported.
                                try
                                {
                                    IntPtr IntPrt = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);

                                    List<LMSOWindowElemntCondition> lstConditions = new List<LMSOWindowElemntCondition>();
                                    Func<string, string> Show = delegate (string a) { return a.ToString(); };
                                    lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.NameProperty, Show(M_Autotext[0])));
                                    lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.NameProperty, Show(M_Autotext[1])));
                                    lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.ClassNameProperty, "NetUIHWNDElement"));
                                    lstConditions.Add(new LMSOWindowElemntCondition(System.Windows.Automation.AutomationElement.NameProperty, Show(M_Autotext[2])));
                                    // This is the same list instance, not a copy.
                                    List<LMSOWindowElemntCondition> lstConditionC = lstConditions;

                                    System.Windows.Automation.AutomationElementCollection elenColl = null;
                                    string strElementName = "";
                                    LMSOWindowElements.GetElementText(IntPrt, null, lstConditionC, (System.Windows.Automation.ControlType.ComboBox), ref strElementName, ref elenColl);
                                    // Passes when the combo box shows either shortcut text,
                                    // English or Spanish keyboard naming, or when the
                                    // OutlookManageQ window name is recorded.
                                    if (strElementName.IsEqualTo("CTRL+SHIFT+1") || strElementName.IsEqualTo("CTRL+MAYÚS+1") || WindowNamesOpenedList.Contains(LMSOEnumWindows.OutlookManageQ))
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                                catch (System.Exception)
                                {
                                    return;
                                }
                            });
                        }
                        break;
                }
            }
            catch (COMException comex)
            {
                //Ignore error, it is due to a kind of timing issue 
                if ((comex.ErrorCode != unchecked((int)0x80010001)) && (comex.ErrorCode != unchecked((int)0x800A11FD)))
                {
                    LMSOEnums.LMSOValidationEstatus LMSOValStatus = LMSOEnums.LMSOValidationEstatus.Failed;
                    // The (byte) cast puts the numeric value of the validation kind next to its
                    // name in the message.
                    string msg = String.Format("Failed on LMSOOutlook_Validate4, COMException: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}", Question.idQuestion, Question.iOrder, (byte)v.OutlookValidation, v.OutlookValidation.ToString(), v.iOrder, comex.Message);
                    LMSO_ValidationPerformed_Event(LMSOValStatus, msg);

                }
            }
            catch (System.Exception ex)
            {
                // Any non-COM exception, such as a failed cast or int.Parse, is reported as Failed
                // through the same event.
                LMSOEnums.LMSOValidationEstatus LMSOValStatus = LMSOEnums.LMSOValidationEstatus.Failed;
                string msg = String.Format("Failed on LMSOOutlook_Validate4: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}", Question.idQuestion, Question.iOrder, (byte)v.OutlookValidation, v.OutlookValidation.ToString(), v.iOrder, ex.Message);
                LMSO_ValidationPerformed_Event(LMSOValStatus, msg);
            }
        }
    }
}
