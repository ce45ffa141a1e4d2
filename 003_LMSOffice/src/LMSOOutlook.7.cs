/*
 * Checks whether an Outlook contact's notes, mobile number or business number holds an expected
 * value, and records the outcome in the validation object's bCorrect flag. When the parameters
 * include an Action key, ValidateContactInformation advances the explorer screen and picks a
 * default Outlook folder. It walks that folder's items through MAPIFolderEnumerate and, for each
 * item whose full name contains the expected contact name, compares the chosen field with the
 * expected text. Exceptions from any item are swallowed, so the walk continues.
 */
using System;
using System.Linq;
using LMSOfficeEnums;
using LMSOfficeHelpers;
using System.Windows.Automation;
using System.Windows;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using VBOutlook = Microsoft.Office.Interop.Outlook;
using ShowInputClass;

namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Reads the Folder, ContactName, FieldToChange and NewFieldValue entries of v.Parameters.
        /// For each matching item, the first comparison overwrites bCorrect when it completes, so
        /// the value left after the loop reflects the later matches. bCorrect stays unchanged when
        /// no contact matches or the field name is not recognized.
        /// </summary>
        private void ValidateContactInformation(string newContactName, LMSOValidation v)
        {
            if (v.Parameters.ContainsKey("Action"))
            {
                this.OutlookExplorer.ActivateNextScreen();

                VBOutlook.MAPIFolder rootFolder;

                // English and Spanish folder names are both accepted; any other value falls back
                // to the Contacts folder, the same as the Contacts case.
                switch (v.Parameters["Folder"])
                {
                    case ("Contacts"):
                    case ("Contactos"):
                        rootFolder = this.OutlookExplorer.O.Session.GetDefaultFolder(VBOutlook.OlDefaultFolders.olFolderContacts) as VBOutlook.MAPIFolder;
                        break;

                    case ("Inbox"):
                        rootFolder = this.OutlookExplorer.O.Session.GetDefaultFolder(VBOutlook.OlDefaultFolders.olFolderInbox) as VBOutlook.MAPIFolder;
                        break;

                    default:
                        rootFolder = this.OutlookExplorer.O.Session.GetDefaultFolder(VBOutlook.OlDefaultFolders.olFolderContacts) as VBOutlook.MAPIFolder;
                        break;
                }

                // ToList materializes the enumeration before iterating. Items are dynamic, so
                // FullName and the field properties are bound at run time; an item type without
                // them throws, and the outer catch skips that item.
                this.MAPIFolderEnumerate(rootFolder).ToList().ForEach((dynamic item) =>
                {
                    try
                    {
                        // Matching is a case-insensitive substring test, so several contacts can
                        // match and each is checked in turn. A ContactName of "ann" matches a
                        // FullName of "Joanne Smith", and an empty ContactName matches every
                        // contact whose FullName is not null, because IndexOf of an empty string
                        // returns 0.
                        if (item.FullName != null && item.FullName.ToString().Trim().ToLower().Trim(' ').IndexOf(v.Parameters["ContactName"].Trim().ToLower().Trim(' ')) >= 0)
                        {
                            string fieldToChange = v.Parameters["FieldToChange"];

                            // English and Spanish labels are both accepted; an unrecognized field
                            // name leaves bCorrect unchanged for this item.
                            switch (fieldToChange)
                            {
                                case ("Notes"):
                                case ("Notas"):
                                    try
                                    {
                                        // Both sides are trimmed, have brackets and dashes turned
                                        // into spaces, are uppercased and then stripped of all
                                        // whitespace. A body of "(555) 123-4567" therefore equals
                                        // an expected "555 123 4567", since both become
                                        // "5551234567". The fallback compares the trimmed,
                                        // uppercased originals with no replacement.
                                        v.bCorrect = item.Body != null && ((Regex.Replace(item.Body.ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToString(), @"\s", "") as string).ToString().Equals(Regex.Replace(v.Parameters["NewFieldValue"].ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper(), @"\s", "").ToString()) || item.Body.ToString().Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].Trim().ToUpper()));
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    try
                                    {
                                        // This second check keeps a match of the first try
                                        // block, and otherwise accepts a case-insensitive
                                        // substring after turning brackets and dashes into spaces.
                                        v.bCorrect = v.bCorrect || item.Body != null && item.Body.ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().Contains(v.Parameters["NewFieldValue"].Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToUpper());
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    break;

                                case ("Móvil"):
                                case ("Mobile"):
                                    try
                                    {
                                        // Uses the same normalization as the notes check; "+1
                                        // (555) 010-0000" becomes "+15550100000", so the expected
                                        // value must carry the same prefix to match here.
                                        v.bCorrect = item.MobileTelephoneNumber != null && ((Regex.Replace(item.MobileTelephoneNumber.ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToString(), @"\s", "") as string).ToString().Equals(Regex.Replace(v.Parameters["NewFieldValue"].ToString().Trim().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper(), @"\s", "").ToString()) || item.MobileTelephoneNumber.ToString().Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].Trim().ToUpper()));
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    try
                                    {
                                        // The Contains result here is combined with the exact-match
                                        // result above, so a mobile number that merely
                                        // includes the expected text also passes; whitespace is
                                        // not stripped in this pass, so "(555) 123" still matches
                                        // "555 123".
                                        v.bCorrect = v.bCorrect || (item.MobileTelephoneNumber != null && item.MobileTelephoneNumber.ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().Contains(v.Parameters["NewFieldValue"].ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper()));
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    break;

                                case ("Business"):
                                case ("Trabajo"):
                                    try
                                    {
                                        v.bCorrect = item.BusinessTelephoneNumber != null && ((Regex.Replace(item.BusinessTelephoneNumber.ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper().ToString(), @"\s", "") as string).ToString().Equals(Regex.Replace(v.Parameters["NewFieldValue"].ToString().Trim(' ').Replace('(', ' ').Replace(')', ' ').Replace('-', ' ').Trim().ToUpper(), @"\s", "").ToString()) || item.BusinessTelephoneNumber.ToString().Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].Trim().ToUpper()));
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    try
                                    {
                                        // This second pass is an equality test, not a substring
                                        // test. The stored number, trimmed and uppercased, must
                                        // equal NewFieldValue uppercased with no trimming or
                                        // bracket replacement, so an expected value with a
                                        // trailing space never passes this way.
                                        v.bCorrect = v.bCorrect || (item.BusinessTelephoneNumber != null && item.BusinessTelephoneNumber.ToString().Trim(' ').Trim().ToUpper().Equals(v.Parameters["NewFieldValue"].ToUpper()));
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }
    }


}
