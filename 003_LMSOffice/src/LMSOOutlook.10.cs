/*
 * Reads Outlook's default Contacts folder through the interop session. ValidationContact scans
 * distribution lists whose name contains the ContactsGroupName parameter and sets v.bCorrect when
 * a member's display name contains MemberName and its address contains EmailAddress.
 * GetAllContactsNames opens, under each Contacts subfolder, the child folder named by
 * autoText.OutlookWorkingWithContactsContacts and gathers each item's FullName into a local list.
 * Both methods swallow exceptions.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Automation;

using MSOutlook = Microsoft.Office.Interop.Outlook;
using MSExcel = Microsoft.Office.Interop.Excel;
using MSWord = Microsoft.Office.Interop.Word;
using MSPowrPnt = Microsoft.Office.Interop.PowerPoint;
using MSAccs = Microsoft.Office.Interop.Access;
using MSVisio = Microsoft.Office.Interop.Visio;
using MSProj = Microsoft.Office.Interop.MSProject;
using MSOffice = Microsoft.Office.Core;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using System.Reflection;
using System.Windows.Controls.Primitives;
using IxroNo;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LMSOEnums;
using System.Dynamic;
using LMSOHelpers;




namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {

        void ValidationContact(LMSOValidation v)
        {
            // Any failure, including a parameter lookup or COM error, is swallowed, so bCorrect
            // keeps whatever value it had.
            try
            {
                Microsoft.Office.Interop.Outlook.MAPIFolder contactsMapiFolder = mApplication.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);

                contactsMapiFolder.Items.Cast<dynamic>().ToList().ForEach(item =>
                {
                    // Group match is a case-insensitive substring test, so a group name that is
                    // part of a longer name also matches; items that are not distribution lists
                    // or have no DLName are skipped.
                    if (item is MSOutlook.DistListItem && item.DLName != null && item.DLName.ToString().Trim().ToLower().Trim(' ').IndexOf(v.Parameters["ContactsGroupName"].Trim().ToLower().Trim(' ')) >= 0)
                    {
                        // Only distribution lists reach this point, so the cast succeeds.
                        MSOutlook.DistListItem contactList = (MSOutlook.DistListItem)item;

                        // Distribution list members are indexed from 1, so the loop runs through
                        // MemberCount inclusive.
                        for (int iListP = 1; iListP <= contactList.MemberCount; iListP++)
                        {
                            string itemName = string.Empty;

                            // The display name is cut before " (", so "Ann Lee (Work)" is compared
                            // as "Ann Lee"; a name without " (" is used whole.
                            if (contactList.GetMember(iListP).Name.IndexOf(" (") >= 0)
                            {
                                itemName = contactList.GetMember(iListP).Name.Substring(0, contactList.GetMember(iListP).Name.IndexOf(" ("));
                            }
                            else
                            {
                                itemName = contactList.GetMember(iListP).Name;
                            }

                            // Unlike the group test, both checks here are case-sensitive substring
                            // matches on the untrimmed parameters.
                            if (itemName.IndexOf(v.Parameters["MemberName"]) >= 0 && contactList.GetMember(iListP).Address.IndexOf(v.Parameters["EmailAddress"]) >= 0)
                            {
                                v.bCorrect = true;

                                // This return leaves only the current item's lambda, so later
                                // items are still visited, though bCorrect stays true.
                                return;
                            }
                        }
                    }
                });
            }
            catch (System.Exception)
            { }
            finally
            { }
        } //ValidationContact
      
        void GetAllContactsNames()
        {
            List<string> contacts2 = new List<string>();

            try
            {
                MSOutlook.MAPIFolder contactsMapiFolder = mApplication.Session.GetDefaultFolder(MSOutlook.OlDefaultFolders.olFolderContacts);

                // The as cast turns non-Folder entries into null, which then fails inside the
                // inner try and is skipped.
                contactsMapiFolder.Folders.Cast<Object>().Select(f => f as MSOutlook.Folder).ToList().ForEach(folder =>
                {
                    // A subfolder without the named child folder throws here, and only that
                    // subfolder is skipped.
                    try
                    {
                        folder.Folders[autoText.OutlookWorkingWithContactsContacts].Items.Cast<dynamic>().ToList().ForEach(item =>
                        {
                            // FullName is read dynamically; if one item throws, the remaining
                            // items in that folder are not collected.
                            contacts2.Add(item.FullName.ToString());
                        });
                    }
                    catch (System.Exception)
                    { }
                });
            } //try
            catch (System.Exception)
            { }
            finally
            { }
        } //GetAllContactsNames
      
       
    }

}
