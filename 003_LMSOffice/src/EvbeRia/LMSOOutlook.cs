/*
 * Checks whether the contact named in the validation's ContactName parameter exists under the
 * Outlook session's Public Folders, and sets the Existe parameter to Si when it does. It first
 * checks each subfolder's contacts folder, whose name comes from autoText, with an exact, trimmed
 * and lowercased comparison. It then checks items stored directly in Public Folders with a
 * substring test.
 */
using System;
using System.Collections.Generic;
using LMSOEnums;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Linq;
using LMSOHelpers;
using EvbeRia.Model;

namespace EvbeRia
{
    /// <summary>
    /// Class that represents and helps managing Microsoft Outlook from the code.
    /// </summary>
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        public void AutoCompleteContacto(LMSOValidation v)
        {
            Outlook.Folder folder = null;

            System.Action<Outlook.Folder> getContactos = contactFolder =>
            {
                // Any exception inside one subfolder is swallowed, so its scan stops early but the
                // remaining subfolders are still searched.
                try
                {
                    List<object> list = contactFolder.Folders[autoText.OutlookWorkingWithContactsContacts].Items.Cast<object>().ToList();
                    list.ForEach(item =>
                    {
                        // Items that are not ContactItem are cast to DistListItem and compared by
                        // DLName, and a null DLName counts as empty; for example " Ana Ruiz "
                        // matches "ana ruiz".
                        if (v.Parameters["ContactName"].Trim().ToLower() == ((item is Outlook.ContactItem) ?
                            ((Outlook.ContactItem)item).FullName : (((Outlook.DistListItem)item).DLName ?? string.Empty)).Trim().ToLower())
                        {
                            v.Parameters.Add("Existe", "Si");
                        }
                    });
                }
                catch (System.Exception)
                {
                }
            };

            System.Action<object> findContactByFullName = item =>
            {
                // An empty ContactName gives IndexOf 0, which matches any item with a FullName;
                // "ruiz" matches "Ana Ruiz".
                if (((dynamic)item).FullName != null &&
                    ((dynamic)item).FullName.ToString().Trim().ToLower().Trim(' ')
                        .IndexOf(v.Parameters["ContactName"].Trim().ToLower().Trim(new char[] { ' ' })) >= 0)
                {
                    v.Parameters["Existe"] = "Si";
                }
            };

            try
            {
                var folders = application.Session.Folders;

                folder = folders
                       .Cast<Outlook.Folder>()
                       .FirstOrDefault(f => f.Name == "Public Folders");

                // A missing top-level folder with this exact name ends the search with an
                // exception.
                if (folder == null)
                {
                    throw new System.Exception("Carpeta No Encontrada " + "Public Folders");
                }
                folder.Folders
                    .Cast<Outlook.Folder>()
                    .ToList()
                    .ForEach(getContactos);

                folder.Items
                    .Cast<object>()
                    .ToList()
                    .ForEach(findContactByFullName);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }//Fin LMSOOutlook
}
