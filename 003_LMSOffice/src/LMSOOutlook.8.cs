using IxroNo;
using LMSOEnums;
using LMSOHelpers;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Linq;

namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Класс для обработки элементов папки контактов Outlook
        /// </summary>
        private sealed partial class cj
        {
            /// <summary>
            /// Применение действия ко всем элементам папки контактов
            /// </summary>
            internal void ProcessContactsFolder(Folder folder)
            {
                // Any exception from opening the subfolder or walking its items is swallowed, so a
                // missing subfolder or a failing handler ends processing silently with no items or
                // only some items handled.
                try
                {
                    var src = folder.Folders[ime.autoText.OutlookWorkingWithContactsContacts].Items.Cast<object>();
                    // The list is built before iterating. An unset imf is assigned imn once and
                    // then kept for later calls.
                    src.ToList().ForEach(imf ?? (imf = imn));
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
