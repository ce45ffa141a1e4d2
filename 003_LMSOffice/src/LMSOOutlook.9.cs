/*
 * Drives a running Outlook through its COM object model and through UI Automation on its main
 * window. Connect must run first: it starts outlook.exe, creates the Application object that every
 * other method reads from m_oAppOutlook, and opens an explorer window on the Inbox. MoveToFolder
 * and selectFirstContactWhenEnumsIsReady open new explorer windows on default folders. The contact
 * selection hands a UI Automation step to the front UI thread context, then stores the first
 * contact in a field that SelectedContact exposes. validateContactFieldChange compares a contact's
 * notes or phone fields with an expected value after normalising both sides.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using System.Windows.Automation;
using System.Text.RegularExpressions;
using System.Windows;
using System.Diagnostics;

namespace LMSOffice
{
    /// <summary>
    /// Each value maps to one Outlook default folder in MoveToFolder.
    /// </summary>
    public enum OutlookFolderName
    {
        DeletedItems,
        Sent,
        Drafts,
        Inbox
    }

    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Null until Connect runs; every other method dereferences it without a check.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application m_oAppOutlook;
        /// <summary>
        /// Set by Connect to the active explorer, then replaced by the contacts explorer in
        /// selectFirstContactWhenEnumsIsReady.
        /// </summary>
        private Explorer m_oActiveExplorer;
        /// <summary>
        /// Written only by selectFirstContactWhenEnumsIsReady; it stays null if that folder held no
        /// ContactItem.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.ContactItem m_oCurrentAssistantOutlookContactItem;


        public Microsoft.Office.Interop.Outlook.ContactItem SelectedContact
        {
            get { return m_oCurrentAssistantOutlookContactItem; }
        }


        /// <summary>
        /// Only stores the parent assistant in the inherited field; Outlook is not reached until
        /// Connect is called.
        /// </summary>
        public LMSOOutlook(Assistant oAnkiAssistant)
        {
            this.m_oParentAssistant = oAnkiAssistant;
            xDebug.debug(DebugLevel.ALL, "inside LMSOOutlook.LMSOOutlook");
        }

        /// <summary>
        /// Outlook Items are 1-based, so the post-increment test starts the body at i = 1; with n =
        /// 3 it visits items 1, 2 and 3. The match is a case-insensitive, trimmed equality, and the
        /// first match wins. sContact must not be null, because it is trimmed.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.ContactItem getContactItem(string sContact)
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder oContactFolder = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            Microsoft.Office.Interop.Outlook.Items oContactList = oContactFolder.Items;
            int i = 0; int n = oContactList.Count;
            while (i++ < n)
            {
                if (oContactList[i] is Microsoft.Office.Interop.Outlook.ContactItem
                    && oContactList[i].FullName != null // ojo - esto oculta los contactos sin apellido y que por tanto no pueden cumplir sContact
                    && oContactList[i].FullName.ToString().Trim().ToLower().Equals(sContact.Trim().ToLower()))
                {
                    return oContactList[i];
                }
            }
            return null;
        }

        public void Connect()
        {
            // Clears the previous Application reference before the new process and COM object are
            // created.
            this.m_oAppOutlook = null;
            System.Diagnostics.Process oOutlookProcess =
           System.Diagnostics.Process.Start(@"outlook.exe");
            this.m_oAppOutlook = new Microsoft.Office.Interop.Outlook.Application();
            this.m_oActiveExplorer = this.m_oAppOutlook.ActiveExplorer();
            Microsoft.Office.Interop.Outlook.MAPIFolder oSelectedFolderDD = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            Microsoft.Office.Interop.Outlook.MAPIFolder oSelectedFolderInbox = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            Microsoft.Office.Interop.Outlook.MAPIFolder oSelectedFolderSent = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
            Microsoft.Office.Interop.Outlook.MAPIFolder oSelectedFolderDrafts = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
            // Opens a new explorer window on the Inbox and brings it to the front.
            this.moveToFolder(oSelectedFolderInbox);
        }

        /// <summary>
        /// Each call adds a new explorer window; m_oActiveExplorer is not updated.
        /// </summary>
        private void moveToFolder(MAPIFolder oSelectedFolder)
        {
            Microsoft.Office.Interop.Outlook.Explorer oOutlookActiveExplorer  =
                this.m_oAppOutlook.Explorers.Add(oSelectedFolder, OlFolderDisplayMode.olFolderDisplayNormal);
            oOutlookActiveExplorer.Activate();
        }


        /// <summary>
        /// Like moveToFolder, this opens a new window on the chosen default folder instead of
        /// changing the folder of an existing window.
        /// </summary>
        public void MoveToFolder(OutlookFolderName eOutlookFolder)
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder oSelectedFolder;
            switch (eOutlookFolder)
            {
                case OutlookFolderName.Inbox:
                    oSelectedFolder = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                    break;
                case OutlookFolderName.Sent:
                    oSelectedFolder = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
                    break;
                case OutlookFolderName.Drafts:
                    oSelectedFolder = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
                    break;
                case OutlookFolderName.DeletedItems:
                    oSelectedFolder = this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
                    break;
                default:
                    oSelectedFolder = null;
                    break;
            }
            Microsoft.Office.Interop.Outlook.Explorer oOutlookActiveExplorer =
                this.m_oAppOutlook.Explorers.Add(oSelectedFolder, OlFolderDisplayMode.olFolderDisplayNormal);
            oOutlookActiveExplorer.Activate();
        }

        public ContactItem selectFirstContactWhenEnumsIsReady()
        {
            // 1. move to the contacts folder
            xDebug.debug(DebugLevel.ALL, "inside LMSOOutlook.Outlook_SelectFirstContactWhenEnumsIsReady" );
            Microsoft.Office.Interop.Outlook.MAPIFolder oContactFolder =
            this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            // The contacts explorer replaces the stored active explorer, so later uses of
            // m_oActiveExplorer refer to this window.
            this.m_oActiveExplorer = this.m_oAppOutlook.Explorers.Add(oContactFolder, OlFolderDisplayMode.olFolderDisplayNormal);
            this.m_oActiveExplorer.Activate();
            Microsoft.Office.Interop.Outlook.Items oContactList = oContactFolder.Items;

            // 2. click on first item of the table - select to activate search
            this.m_oActiveExplorer.SelectAll();
            // Runs triggerClickOnFirstContactItem through the front UI thread context, with no
            // state argument.
            ThisAddIn.m_uiFrontThreadCtx.Send(this.triggerClickOnFirstContactItem, null);

            // The first contact item of the Items collection is taken, which is not necessarily the row
            // that the UI Automation click targeted.
            this.m_oCurrentAssistantOutlookContactItem = null;
            // Stops at the first item that casts to ContactItem, so items of other types in the
            // folder are skipped.
            for (int i = 1; i <= oContactList.Count && this.m_oCurrentAssistantOutlookContactItem == null; i++)
                this.m_oCurrentAssistantOutlookContactItem = oContactList[i] as ContactItem;
            // Undoes the SelectAll above, so the contacts view is left with nothing selected.
            this.m_oActiveExplorer.ClearSelection();

            return this.m_oCurrentAssistantOutlookContactItem;
        }

        private void triggerClickOnFirstContactItem(object state)
        {
            AutomationElement oOutlookMainWindow = setFocusOnOutlookMainWindow();
            
            Microsoft.Office.Interop.Outlook.MAPIFolder oContactFolder =
            this.m_oAppOutlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            try
            {
                xDebug.debug(DebugLevel.MINIMUM, "TEST Jordan: outlook folder title: " +
                  oOutlookMainWindow.Current.Name);
                // The table is located by its automation name, "Detailed Address Cards - "
                // followed by the folder path. It is only found while the contacts folder is shown
                // in that view with that caption text.
                string sOutlookContactFolderName =
                        "Detailed Address Cards - " + oContactFolder.FullFolderPath;
                AutomationElement oOutlookContactFolderTable = oOutlookMainWindow.FindFirst(
                    TreeScope.Descendants, new PropertyCondition(
                    AutomationElement.NameProperty, sOutlookContactFolderName));
                // oOutlookContactFolderTable may be null here, in which case there is no
                // row to click and the method returns.
                if (oOutlookContactFolderTable == null) return;
                // Takes the first child of the table whose class name is "Row".
                AutomationElement oRow = oOutlookContactFolderTable.FindFirst(TreeScope.Children,
                    new PropertyCondition(
                    AutomationElement.ClassNameProperty, "Row"));
                if (oRow == null) return;
                System.Windows.Point p = oRow.GetClickablePoint();
                xDebug.debug(DebugLevel.MINIMUM, "Pattern acquired");
            }
            catch (ElementNotAvailableException exc)
            {
                xDebug.debug(DebugLevel.MINIMUM, "Funciona = " + exc.Message);
            }
        }

        private AutomationElement setFocusOnOutlookMainWindow()
        {
            // Takes the first process named OUTLOOK. If none is running, indexing the empty array
            // throws.
            int pid = Process.GetProcessesByName("OUTLOOK")[0].Id;
            PropertyCondition oOutlookCond = new PropertyCondition(AutomationElement.ProcessIdProperty, 
                        pid);
            // Searches only the top-level windows under the desktop root, and takes the first one
            // owned by that process id.
            AutomationElement m_eOutlookCurrentExplorer = AutomationElement.RootElement.FindFirst(
                TreeScope.Children,  oOutlookCond);
            m_eOutlookCurrentExplorer.SetFocus();
            return m_eOutlookCurrentExplorer;
        }


        public void selectMobilePhoneOrExit()
        {
            AutomationElement e = setFocusOnOutlookMainWindow();
            // Passes the focused Outlook window element to ejecutarLMSODictaActionFor, together
            // with the BT168_TELEFONO_MOVIL action and trigger.
            this.ejecutarLMSODictaActionFor(e, LMSO_ACTION.BT168_TELEFONO_MOVIL, LMSO_Trigger.BT168_TELEFONO_MOVIL);
        }

        private void validateContactFieldChange(LMSOValidation v, dynamic item)
        {
            // Unlike getContactItem, this is a substring test: a ContactName of "ana" matches the
            // full name "Mariana Ruiz". When the name does not match, v.bCorrect is left
            // unchanged.
            if (item.FullName != null
                && item.FullName.ToString().Trim().ToLower().Trim(' ').IndexOf(v.Parameters["ContactName"].Trim().ToLower().Trim(' ')) >= 0)
            {
                // Field names are accepted in English or Spanish. An unknown FieldToChange also
                // leaves v.bCorrect unchanged.
                switch (v.Parameters["FieldToChange"])
                {
                    case "Notes":
                    case "Notas":
                        // Both sides become spaces for '(', ')' and '-', are upper-cased, and then
                        // lose all whitespace. A null Body gives false.
                        v.bCorrect = item.Body != null
                            && ((Regex.Replace(item.Body.ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToString(), "\\s", "") as string).ToString()
                                    .Equals(Regex.Replace(v.Parameters["NewFieldValue"].ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper(), "\\s", "").ToString())
                                || item.Body.ToString().Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].Trim().ToUpper()));
                        break;
                    case "Móvil":
                    case "Mobile":
                        // Example: the stored "(91) 555-12 34" becomes "915551234", and so does
                        // the expected "91 555 1234", so the result is true.
                        v.bCorrect = item.MobileTelephoneNumber != null
                            && ((Regex.Replace(item.MobileTelephoneNumber.ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToString(), "\\s", "") as string).ToString()
                                    .Equals(Regex.Replace(v.Parameters["NewFieldValue"].ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper(), "\\s", "").ToString())
                                || item.MobileTelephoneNumber.ToString().Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].Trim().ToUpper()));
                        break;
                    case "Business":
                    case "Trabajo":
                        // The same normalisation applies to the business number. A null number
                        // gives false.
                        v.bCorrect = item.BusinessTelephoneNumber != null
                            && ((Regex.Replace(item.BusinessTelephoneNumber.ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToString(), "\\s", "") as string).ToString()
                                    .Equals(Regex.Replace(v.Parameters["NewFieldValue"].ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper(), "\\s", "").ToString())
                                || item.BusinessTelephoneNumber.ToString().Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].Trim().ToUpper()));
                        break;
                }
            }
        }
    }
}
