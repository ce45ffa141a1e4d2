/*
 * Searches each child folder of a default Outlook folder for an item, in a subfolder named by
 * autoText, whose full name contains the ContactName parameter and which has a picture, setting
 * bCorrect on the passed validation when one is found.
 */
using LMSOfficeEnums;
using LMSOfficeExceptions;
using LMSOfficeHelpers;
using LMSOfficeStructures;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Linq;

namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        #region Specialized
        private LMSOValidation GPExecuteInternalCheckIfFolderExistsInInbox(LMSOValidation v)
        {
            var oInbox = Wrappers.GetOutlookDefaultFolder(6);
            oInbox.Folders.ToList().ForEach(folder =>
            {
                try
                {
                    // If looking up this subfolder or its items throws, the empty catch skips that
                    // folder and the search goes on.
                    folder.Folders[autoText.OutlookWorkingWithContactsContacts].Items.Cast<dynamic>().ToList().ForEach(item =>
                    {
                        // Both sides are trimmed and lower-cased before the substring test.
                        if (item.FullName != null && item.FullName.ToString().Trim().ToLower().Trim(' ').IndexOf(v.Parameters["ContactName"].Trim().ToLower().Trim(' ')) >= 0)
                        {
                            if (item.HasPicture == true)
                            {
                                // Never reset to false; with no match, the incoming value is
                                // returned.
                                v.bCorrect = true;
                            }
                        }
                    });
                }
                catch (System.Exception)
                {
                }
            });
            return v;
        }
        #endregion
    }
}
