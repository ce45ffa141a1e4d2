/*
 * Checks one Outlook validation step of a question. LMSOOutlook_Validate5 switches on
 * v.OutlookValidation and, for the matching case, reads open Inspector windows, the explorer
 * selection and view, folder item counts, the active window title or UI Automation elements, and
 * sets v.bCorrect to true when the expected state is found. No case sets v.bCorrect back to false,
 * so a true result stays. Several cases run in two phases across calls with the same v: one call
 * stores a marker key in v.Parameters, and a later call does the real check. Exceptions go to the
 * two catch blocks at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Automation;
using IxroNo;
using LMSOEnums;
using LMSOHelpers;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
#pragma warning disable 108

namespace LMSOffice
{
    #region Class LMSOOutlook
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Validate the Question, implements the different validations logic - End region LMSOOutlook Validations - Outlook 2013 FINAL
        /// </summary>
        /// <param name="Question">Question Object</param>
        /// <param name="v">Validation object</param>
        private void LMSOOutlook_Validate5(LMSOQuestions Question, LMSOValidation v)
        {
            // Holds the validation kind copied from v. It is read only once, to choose the switch
            // case below.
            LMSOOutlookVal LMSOOutlookValVar;
            // Check the type of validation and implement the logic related *************************
            try
            {
                // Everything below runs inside one try. An exception raised by any case, such as
                // reading a null item property or a parameter key that is absent, skips the rest
                // of that case and goes to the catch blocks at the end.
                LMSOOutlookValVar = v.OutlookValidation;
                // Each case handles one LMSOOutlookVal value. There is no default branch, so a
                // value without a case here leaves v unchanged and returns quietly.
                switch (LMSOOutlookValVar)
                {
                    #region LMSOOutlook Validations - Outlook 2013
                        #region Inbox MS Outlook 2013

                        // Verify if the Appointment form is displayed with the "Location" specified in the parameters
                        case LMSOOutlookVal.ExistAppointmentLocation:
                            // Walks every open Inspector. An item matches only when it is an
                            // appointment, its Location equals Parameters["Location"] ignoring
                            // case, and AppointmentForm is in WindowNamesOpenedList. The static
                            // string.Equals returns false for a null Location compared with a
                            // non-null parameter, so an appointment without a location never
                            // matches. Example: Location "room 4" passes against parameter "Room
                            // 4".
                            foreach (Inspector inspcFormCalendar in outlook.Inspectors)
                            {
                                if ((inspcFormCalendar.CurrentItem is AppointmentItem) &&
                                    (string.Equals(((AppointmentItem)inspcFormCalendar.CurrentItem).Location, v.Parameters["Location"], StringComparison.OrdinalIgnoreCase)) &&
                                    (WindowNamesOpenedList.Contains(LMSOEnumWindows.AppointmentForm)))
                                    v.bCorrect = true;
                            }
                            // The loop does not stop at the first match. Later inspectors can only
                            // set the same true value again, so the order of the windows does not
                            // change the result.
                            break;
                        // Verify that the new Appointment with correct StartDay and EndDay
                        case LMSOOutlookVal.NewAppointmentStartEndDay:
                            // Needs an explorer whose current view is a CalendarView. It checks
                            // only the first selected item, because Outlook collections are
                            // 1-based and Selection[1] is the first element. An empty selection
                            // throws, and one of the catch blocks at the end handles it.
                            if (outExplorer != null)
                            {
                                if (outExplorer.CurrentView is CalendarView) // Just work when exist calendar view
                                {
                                    var oAppDate = outExplorer.Selection[1] as AppointmentItem;
                                    // Subject must match exactly and with case. Start.Day and
                                    // End.Day are day-of-month numbers converted to text without
                                    // padding. Example: an appointment from 3 May to 5 May passes
                                    // with StartDay "3" and EndDay "5", but fails with "03". If
                                    // the selected item is not an appointment, oAppDate is null
                                    // and this read throws into the general catch, which reports
                                    // an error.
                                    if (oAppDate.Subject == v.Parameters["Subject"])
                                        if (oAppDate.Start.Day.ToString() == v.Parameters["StartDay"])
                                            if (oAppDate.End.Day.ToString() == v.Parameters["EndDay"])
                                                v.bCorrect = true;
                                }
                            }
                            // The three conditions are nested ifs, so the day checks run only
                            // after the subject matches. Any failed level leaves v.bCorrect as it
                            // was.
                            break;
                        // Verify existence of the new Series, from the parameter "Location"
                        case LMSOOutlookVal.RecurringSeriesApp:
                            // The view test accepts a calendar view or any Outlook View object.
                            // After it passes, every open appointment Inspector is checked, not
                            // the explorer selection.
                            if ((outExplorer != null) &&
                                (outExplorer.CurrentView is CalendarView || outExplorer.CurrentView is Outlook.View)) // Just work when exist calendar view or in an opening window
                            {
                                foreach (Inspector inspecCalendar in outlook.Inspectors)
                                {
                                    // Location is matched as a case-insensitive substring, so the
                                    // parameter "Hall" also matches "Main Hall B". An open
                                    // appointment with a null Location throws into the general
                                    // catch.
                                    if ((inspecCalendar.CurrentItem is AppointmentItem) &&
                                        (((AppointmentItem) inspecCalendar.CurrentItem).Location.IndexOf(v.Parameters["Location"], StringComparison.OrdinalIgnoreCase) > -1))
                                        v.bCorrect = true;
                                }
                            }
                            break;
                        // Verify the new Appointment start day with parameter StartDay and add the optional an reminder for an Appointment
                        case LMSOOutlookVal.ChangeTimeEventApp:
                            // Only the first selected item of a calendar view is examined. Other
                            // selected appointments are ignored.
                            if ((outExplorer != null) && (outExplorer.CurrentView is CalendarView)) // Just work when exist calendar view
                            {
                                // Get the first selected appointment
                                var appo = outExplorer.Selection[1] as AppointmentItem;
                                // Subject must equal Parameters["Subject"] exactly. Duration,
                                // which Outlook stores in minutes, must not be more than the
                                // parsed Duration parameter. Example: the parameter "60" accepts a
                                // 30- or 60-minute appointment and rejects a 90-minute one. A
                                // non-numeric parameter makes int.Parse throw FormatException into
                                // the general catch.
                                if ((appo.Subject == v.Parameters["Subject"]) &&                                    
                                    (appo.Duration <= int.Parse(v.Parameters["Duration"]))) 
                                        v.bCorrect = true;
                            }
                            break;
                        // Verify existence of the new Appointment form, from the parameter "Subject"
                        case LMSOOutlookVal.CreateAppoiment:
                            // Examines open appointment forms instead of the explorer selection,
                            // so the item is checked while its form is still open. The loop covers
                            // every inspector and does not stop at the first match.
                            foreach (Inspector insCal in outlook.Inspectors)
                            {
                                if (insCal.CurrentItem is AppointmentItem)
                                {
                                    var appo = insCal.CurrentItem as AppointmentItem;
                                    // HourStart and HourEnd are parsed again for each appointment
                                    // inspector, using the invariant "g" TimeSpan format. Text
                                    // that does not fit that format, such as "2 PM", throws
                                    // FormatException into the general catch. Example: "14:30:00"
                                    // parses to 14 hours 30 minutes.
                                    var startTime = TimeSpan.ParseExact(v.Parameters["HourStart"], "g", CultureInfo.InvariantCulture);
                                    var endTime = TimeSpan.ParseExact(v.Parameters["HourEnd"], "g", CultureInfo.InvariantCulture);
                                    // Subject must match exactly, and Location as a
                                    // case-insensitive substring. The parsed times are then
                                    // compared with the time of day in the item's own start and
                                    // end time zones. An appointment from 14:30 to 15:00 passes
                                    // with HourStart "14:30:00" and HourEnd "15:00:00". The
                                    // comparison includes seconds, so a start at 14:30:05 does not
                                    // match.
                                    if ((appo.Subject == v.Parameters["Subject"]) &&
                                        (appo.Location.IndexOf(v.Parameters["Location"], StringComparison.OrdinalIgnoreCase) > -1))
                                        if (appo.StartInStartTimeZone.TimeOfDay == startTime)
                                            if (appo.EndInEndTimeZone.TimeOfDay == endTime)
                                                v.bCorrect = true;
                                }
                            }
                            // The start and end tests are nested under the subject and location
                            // test. A form whose subject or location differs never reaches the
                            // time comparison.
                            break;
                        // Verify if the Meeting form is displayed
                        case LMSOOutlookVal.ExistMeetingForm:
                            // Any open appointment Inspector is enough, as long as AppointmentForm
                            // is recorded in WindowNamesOpenedList. Subject, time and attendees
                            // are not read.
                            foreach (Inspector inspcExistAppMeeting in outlook.Inspectors)
                            {
                                if ((inspcExistAppMeeting.CurrentItem is AppointmentItem) &&
                                     (WindowNamesOpenedList.Contains(LMSOEnumWindows.AppointmentForm)))
                                        v.bCorrect = true;
                            }
                            break;
                        // Verify if the Invite Attendeer has been seted
                        case LMSOOutlookVal.ExistAttendees:
                            // Two-phase check. If no "Window" marker exists and SelectAttendes is
                            // in WindowNamesOpenedList, the else branch stores the marker, and the
                            // !ContainsKey guard keeps Add from seeing an existing key. A later
                            // call with the same v finds the marker and, if an explorer exists,
                            // looks for an open appointment with a recipient whose name contains
                            // NameRecipient, ignoring case.
                            if ((outExplorer != null) && (v.Parameters.Keys.Contains("Window")))
                            {
                                foreach (Inspector inspcAttendee in outlook.Inspectors)
                                {
                                    if (inspcAttendee.CurrentItem is AppointmentItem)
                                    {
                                        var appo = inspcAttendee.CurrentItem as AppointmentItem;
                                        // Recipients is 1-based, so i runs from 1 up to and
                                        // including Count. The break leaves only this recipient
                                        // loop. The other Inspectors are still scanned, but that
                                        // cannot undo the true result.
                                        for (int i = 1; i <= appo.Recipients.Count; i++) // Verify if exist 1 or more Attendees <> "Subject"
                                            if (appo.Recipients[i].Name.IndexOf(v.Parameters["NameRecipient"], StringComparison.OrdinalIgnoreCase) > -1)
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                    }
                                }
                            }
                            else if ((!v.Parameters.Keys.Contains("Window")) && (WindowNamesOpenedList.Contains(LMSOEnumWindows.SelectAttendes)))
                                v.Parameters.Add("Window", "Ok"); // NextTimes
                            break;
                        // Verify if the Appointment have specified a Category
                        case LMSOOutlookVal.MarkAsCategorie:
                            // Checks open appointment forms. The Categories string must equal
                            // Parameters["Category"] exactly. An item with two categories, which
                            // Outlook stores as one delimited string, therefore fails against a
                            // single category name.
                            foreach (Inspector inspcAttendee in outlook.Inspectors)
                            {                                          
                                if (inspcAttendee.CurrentItem is AppointmentItem)
                                {
                                    var appo = inspcAttendee.CurrentItem as AppointmentItem;
                                    // Subject is also compared exactly, so both texts must match
                                    // character for character, including case, for the item to
                                    // pass.
                                    if ((appo.Subject == v.Parameters["Subject"]) &&
                                        (appo.Categories.ToString() == v.Parameters["Category"]))
                                        v.bCorrect = true;
                                }
                            }
                            break;

                        // Identify displayed the Deleted folder, to present the Confirm delete folder.
                        case LMSOOutlookVal.DeletedAllItems:
                            // Looks only at the top-level folders under the root of the first
                            // store in the session. Stores and Folders are 1-based, so the loop
                            // runs from 1 to Count.
                            if (outExplorer != null)
                            {
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    // Two-phase check on each folder whose name contains
                                    // autoText.CalendarItems. On a first call, a folder that still
                                    // has items gets the "WindowName" marker. A later call passes
                                    // when that folder is empty and the marker exists. It also
                                    // passes at any time when the active title contains
                                    // autoText.OutConfirmDelete. Example: 3 items and no marker,
                                    // so the marker is stored; next call finds 0 items, so the
                                    // check passes. The else belongs to the inner if.
                                    if (oFolders[i].Name.IndexOf(autoText.CalendarItems, StringComparison.OrdinalIgnoreCase) > -1)
                                        if (((oFolders[i].Items.Count == 0) && (v.Parameters.Keys.Contains("WindowName"))) ||
                                            (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.OutConfirmDelete) >= 0))
                                            // The appointmentItem is deleted, to do an Other step
                                            v.bCorrect = true;
                                        else if ((!v.Parameters.Keys.Contains("WindowName")) && (oFolders[i].Items.Count >= 1))
                                            // The Appointments is in the folder, to do an first step
                                            v.Parameters.Add("WindowName", "Ok");
                                } // end checkin folders
                            }
                            break;
                        // Verify the change of view in the Calendar
                        case LMSOOutlookVal.AddViewResource:
                            // Needs only an explorer. The current view must be a TableView whose
                            // Name equals Parameters["View"] exactly.
                            if (outExplorer != null) // Just work when exist calendar view
                            {
                                // Any error here, such as a missing View parameter, is caught by
                                // the empty catch. It neither sets the result nor gets reported,
                                // so the case simply fails until a later call succeeds.
                                try
                                {
                                    if ((outExplorer.CurrentView is TableView) && // Special views types of table
                                        ((outExplorer.CurrentView as TableView).Name.ToString() == v.Parameters["View"]))
                                        v.bCorrect = true;
                                }
                                catch (Exception)
                                {
                                    
                                }
                            }
                            break;
                            #endregion

                        #region TareaPersonal - MS Outlook 2013

                        // Verify if the Task have specified a Category with word specified
                        case LMSOOutlookVal.AddCategoryAndText:
                            // Looks at open task forms. Subject must match exactly, while Category
                            // and Text need only be case-insensitive substrings of Categories and
                            // Body. A task with a null Body or Categories throws into the general
                            // catch.
                            foreach (Inspector inspector in outlook.Inspectors)
                            {
                                if (inspector.CurrentItem is TaskItem)
                                {
                                    var task = inspector.CurrentItem as TaskItem;
                                    if ((task.Subject == v.Parameters["Subject"]) &&
                                        (task.Categories.IndexOf(v.Parameters["Category"], StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (task.Body.IndexOf(v.Parameters["Text"], StringComparison.OrdinalIgnoreCase) > -1))
                                        v.bCorrect = true;
                                }
                            }
                            break;
                        // Verify if the Task have specified a Category using keyboard shorthands
                        case LMSOOutlookVal.CategoryWithKeyboardShor:
                            // Needs an explorer before either phase runs.
                            if (outExplorer != null)
                            {
                                // Two-phase check. Without the "Key" marker, the else branch asks
                                // InspectHotKeys.CheckHotKey with "100" and KeyToPress, and stores
                                // the marker when it returns true. Only after that does a later
                                // call check the open task: Subject must match exactly and
                                // Categories must contain Category, ignoring case. So a category
                                // set before the shortcut was seen does not count.
                                if (v.Parameters.Keys.Contains("Key"))
                                {
                                    foreach (Inspector inspector in outlook.Inspectors)
                                    {
                                        if (inspector.CurrentItem is TaskItem)
                                        {
                                            var task = inspector.CurrentItem as TaskItem;
                                            if ((task.Subject == v.Parameters["Subject"]) &&
                                                (task.Categories.IndexOf(v.Parameters["Category"], StringComparison.OrdinalIgnoreCase) > -1))
                                                v.bCorrect = true;
                                        }
                                    }
                                }
                                else if ((!v.Parameters.Keys.Contains("Key")) && (InspectHotKeys.CheckHotKey("100", new[] {v.Parameters["KeyToPress"]})))
                                    v.Parameters.Add("Key", "Ok");
                            }
                            break;
                        // Verify if the Task is assigned, with correct respons taskname
                        case LMSOOutlookVal.DeleteRespons:
                            // Scans open task forms and their recipients in the 1-based Recipients
                            // collection.
                            foreach (Inspector inspector in outlook.Inspectors)
                            {
                                if (inspector.CurrentItem is TaskItem)
                                {
                                    var task = inspector.CurrentItem as TaskItem;
                                    // Name.ToString() gives a non-null string whenever Name is
                                    // set, so the body check runs once for each recipient. A task
                                    // passes when it has at least one recipient and its Body
                                    // contains Text, ignoring case. A task with no recipients
                                    // never enters the loop and cannot pass.
                                    for (int i = 1; i <= task.Recipients.Count; i++) // Verify if exist 1 or more Attendees <> "Subject"
                                        if (task.Recipients[i].Name.ToString() != null) // No have Attendees, by defecto
                                            if (task.Body.IndexOf(v.Parameters["Text"], StringComparison.OrdinalIgnoreCase) > -1)
                                                v.bCorrect = true;
                                }
                            }
                            break;
                        // Verify if the Task is completed
                        case LMSOOutlookVal.CompleteTask:
                            // Reads each open task's Status as an OlTaskStatus value.
                            foreach (Inspector inspector in outlook.Inspectors)
                            {
                                if (inspector.CurrentItem is TaskItem)
                                {
                                    Outlook.OlTaskStatus statustask;
                                    statustask = (inspector.CurrentItem as TaskItem).Status;
                                    // Compares the enum member name, for example "olTaskComplete",
                                    // with StatusTask. The parameter must therefore hold that
                                    // exact name, not a display text. Any open task form in that
                                    // state is enough.
                                    if (statustask.ToString() == v.Parameters["StatusTask"])
                                        v.bCorrect = true;
                                }
                            }
                            break;
                        // Verify if the Task is in progress withoth added Remider in the calendar
                        case LMSOOutlookVal.AddReminderTask:
                            // After scanning the tasks, the explorer's current view must be a
                            // TableView named autoText.View. A view that is not a table makes the
                            // as-cast give null, and the Name read throws into the general catch.
                            if (outExplorer != null)
                            {
                                // Any open task whose Status name equals StatusTask puts the
                                // "ExistCal" marker into v.Parameters. The marker stays for later
                                // calls with the same v, so a task seen once keeps counting after
                                // its form is closed.
                                foreach (Inspector inspector in outlook.Inspectors)
                                {
                                    if (inspector.CurrentItem is TaskItem)
                                    {
                                        Outlook.OlTaskStatus statustask;
                                        statustask = (inspector.CurrentItem as TaskItem).Status;
                                        if (statustask.ToString() == v.Parameters["StatusTask"])
                                        {
                                            // An earlier call or a second matching task only
                                            // sets the marker again.
                                            LMSOSysTools.AddParameter(v.Parameters, "ExistCal", "");
                                        }
                                    }
                                } // End checkin Inspector windows
                                // If the window explorer view is List, and exist the paramatre 
                                if (((outExplorer.CurrentView as TableView).Name.ToString() == autoText.View) && (v.Parameters.ContainsKey("ExistCal")))
                                    v.bCorrect = true;
                            }
                            break;
                            #endregion

                        #region OutlookOptions - MS Outlook 2013

                        // Verify if the default folder opened is "Task"
                        case LMSOOutlookVal.ModifiedTaskDefault:
                            // Two-phase Options check. Without "Win", the else branch stores it
                            // when the active title contains autoText.OutlookOptions. With the
                            // marker, later calls look for list items inside the element named
                            // autoText.OutlookOptions in the Outlook window, and pass when the
                            // item named autoText.Tasks is selected.
                            if ((outExplorer != null) && v.Parameters.ContainsKey("Win"))
                            {
                                // Get hWnd Outlook
                                IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                // sText and oAEC are ref outputs of GetElementText. They start as
                                // empty and null, so if the helper leaves oAEC unset, the null
                                // check below treats it as nothing found.
                                string sText = "";
                                AutomationElementCollection oAEC = null;
                                // Get LMSOAEC of any element of attribute ControTypeProperty in ListItem in outlook options
                                LMSOWindowElements.GetElementText(oHwnd,
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.OutlookOptions),
                                    TreeScope.Descendants,
                                    new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.ListItem),
                                    ControlType.ListItem, ref sText, ref oAEC);
                                // Verify if the return value of automation elements is diferent from null or if it has more 1 element
                                if (oAEC != null && oAEC.Count >= 1)
                                {
                                    // Return for each inspect all subobject
                                    foreach (AutomationElement oAE in oAEC)
                                    {
                                        // Get current state or info of the automation element
                                        AutomationElement.AutomationElementInformation oAEI;
                                        // Current gives a snapshot of the element's properties.
                                        // Its Name is the visible label that is compared with the
                                        // autoText value below.
                                        oAEI = oAE.Current;
                                        // Verify if the value of element is equal to the parameter Tasks
                                        if (oAEI.Name == autoText.Tasks)
                                        {
                                            // Get state current of select pattern
                                            SelectionItemPattern.SelectionItemPatternInformation oAEPatternValue;
                                            // GetCurrentPattern throws InvalidOperationException
                                            // when the element does not support
                                            // SelectionItemPattern. There is no local try here, so
                                            // that error goes to the general catch and is
                                            // reported.
                                            oAEPatternValue =
                                                ((SelectionItemPattern) oAE.GetCurrentPattern(SelectionItemPattern.Pattern)).Current;
                                            // Verify if state is select
                                            if (oAEPatternValue.IsSelected)
                                            {
                                                // Once the selected Tasks entry is found, the break
                                                // stops the scan of the remaining list items.
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    } // End verify for tree elements
                                }
                            }
                            else if ((!v.Parameters.ContainsKey("Win")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.OutlookOptions) >= 0))
                                v.Parameters.Add("Win", "1"); // NextTimes
                            // This break ends the case after either phase, so a call that only
                            // stores the marker never checks the selection in the same call.
                            break;

                        // Verify if the Memo Style is selected
                        case LMSOOutlookVal.ShowCompleteFolder:
                            // Define a window type for to compare for label name window
                            if ((outExplorer != null) && (WindowNamesOpenedList.Contains(LMSOEnumWindows.ReadingPaneOptions)))
                                v.bCorrect = true;
                            else if (outExplorer != null)
                            {
                                // Get hWnd Outlook
                                IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                // Reached only when ReadingPaneOptions is not yet in
                                // WindowNamesOpenedList. This branch instead scans gallery buttons
                                // under NetUIElement in the Outlook window for a selected one
                                // named autoText.MemoStyle. Either condition is enough to pass.
                                string sText = "";
                                AutomationElementCollection oAEC = null;
                                // Get LMSOAEC of any gallery button of the Outlook window
                                LMSOWindowElements.GetElementText(oHwnd,
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                    TreeScope.Descendants,
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIGalleryButton"),
                                    ControlType.Button, ref sText, ref oAEC);
                                // Verify if the return value of automation elements is diferent from null
                                if (oAEC != null)
                                {
                                    // Return for each inspect all subobject
                                    foreach (AutomationElement oAE in oAEC)
                                    {
                                        // Get current state or info of the automation element
                                        AutomationElement.AutomationElementInformation oAEI;
                                        oAEI = oAE.Current;
                                        // Verify if the value of element is equal to the Memo Style
                                        if (oAEI.Name == autoText.MemoStyle)
                                        {
                                            // Get state current of select pattern
                                            SelectionItemPattern.SelectionItemPatternInformation oAEPatternValue;
                                            // As in the Options list scan, a gallery button that
                                            // lacks SelectionItemPattern throws. That error
                                            // reaches the general catch and is reported.
                                            oAEPatternValue =
                                                ((SelectionItemPattern) oAE.GetCurrentPattern(SelectionItemPattern.Pattern)).Current;
                                            // Verify if state is select
                                            if (oAEPatternValue.IsSelected)
                                            {
                                                // Setting the result and breaking ends the gallery
                                                // scan. Buttons not yet reached are not read.
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    } // End verify for tree elements
                                }
                            }
                            break;
                        // Verify if the Note have the text and the Category specified
                        case LMSOOutlookVal.NoteTextAndCategory:
                            try
                            {
                                // Copies the Inspectors collection into a list of dynamic objects
                                // so that ForEach can run a lambda over it. Inside, an open
                                // NoteItem passes when its Body contains TextNote and its
                                // Categories contains Category, both ignoring case. Exceptions,
                                // for example from a note without category text, are caught by the
                                // local catch and not reported.
                                outlook.Inspectors.Cast<dynamic>().ToList().ForEach(oInspector =>
                                {
                                    if ((oInspector.CurrentItem is NoteItem) && (oInspector != null))
                                    {
                                        // note is dynamic, so the IndexOf calls below are bound at
                                        // run time to the NoteItem's Body and Categories strings.
                                        dynamic note = oInspector.CurrentItem as NoteItem;
                                        if (note != null)
                                            if (note.Body.IndexOf(v.Parameters["TextNote"], StringComparison.OrdinalIgnoreCase) > -1)
                                                if (note.Categories.IndexOf(v.Parameters["Category"], StringComparison.OrdinalIgnoreCase) > -1)
                                                    v.bCorrect = true;
                                    }
                                });
                            }
                            catch (Exception) { }
                            // Because the catch wraps the whole ForEach, an exception on one
                            // inspector also skips the inspectors after it in the list.
                            break;
                        // Verify if the Note have specified a Category using keyboard shorthands
                        case LMSOOutlookVal.NoteCategoryWithKeyboardShort:
                            // Needs an explorer. Both phases run inside one try, whose empty catch
                            // hides any error.
                            if (outExplorer != null)
                            {
                                try
                                {
                                    // Same note test as NoteTextAndCategory, but only after an
                                    // earlier call stored the "Key" marker when CheckHotKey
                                    // accepted KeyToPress. A note that already matches before the
                                    // shortcut is seen does not pass.
                                    if (v.Parameters.Keys.Contains("Key"))
                                    {
                                        outlook.Inspectors.Cast<dynamic>().ToList().ForEach(oInspector =>
                                        {
                                            if ((oInspector.CurrentItem is NoteItem) && (oInspector != null))
                                            {
                                                dynamic note = oInspector.CurrentItem as NoteItem;
                                                if (note != null)
                                                    if (note.Body.IndexOf(v.Parameters["TextNote"], StringComparison.OrdinalIgnoreCase) > -1)
                                                        if (note.Categories.IndexOf(v.Parameters["Category"], StringComparison.OrdinalIgnoreCase) > -1)
                                                            v.bCorrect = true;
                                            }
                                        });
                                    }
                                    else if ((!v.Parameters.Keys.Contains("Key")) && (InspectHotKeys.CheckHotKey("100", new[] {v.Parameters["KeyToPress"]})))
                                        v.Parameters.Add("Key", "Ok");
                                }
                                catch (Exception) { }
                            }
                            break;
                        // Verify if the new mail have the recipient and the text specified
                        case LMSOOutlookVal.MailRecipientAndText:
                            try
                            {
                                // Each open mail form is scanned recipient by recipient. The body
                                // test runs for every recipient whose trimmed Name contains To,
                                // ignoring case, so one matching recipient and a Body containing
                                // Text are enough. Example: To "sales" matches a recipient named
                                // "Sales Team". Errors are caught locally and not reported.
                                outlook.Inspectors.Cast<dynamic>().ToList().ForEach(oInspector =>
                                {
                                    if ((oInspector.CurrentItem is MailItem) && (oInspector != null))
                                    {
                                        dynamic mail = oInspector.CurrentItem as MailItem;
                                        if (mail != null)
                                            for (int i = 1; i <= mail.Recipients.Count; i++)
                                                if (mail.Recipients[i].Name.Trim().IndexOf(v.Parameters["To"], StringComparison.OrdinalIgnoreCase) > -1)
                                                    if (mail.Body.Trim().IndexOf(v.Parameters["Text"], StringComparison.OrdinalIgnoreCase) > -1)
                                                        v.bCorrect = true;
                                    }
                                });
                            }
                            catch (Exception) { }
                            break;
                        // Verify if the Journal entry have the text and the subject specified
                        case LMSOOutlookVal.JournalEntryText:
                            // Looks only at open journal entries.
                            foreach (Inspector inspector in outlook.Inspectors)
                            {
                                if (inspector.CurrentItem is JournalItem)
                                {
                                    var journal = inspector.CurrentItem as JournalItem;
                                    // Text and Subject need only be case-insensitive substrings of
                                    // the entry's Body and Subject. A null Body or Subject throws
                                    // into the general catch.
                                    if ((journal.Body.IndexOf(v.Parameters["Text"], StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (journal.Subject.IndexOf(v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase) > -1))
                                        v.bCorrect = true;
                                }
                            }
                            break;
                        // Verify if the type of the new Search Folder is selected
                        case LMSOOutlookVal.ShowImportantItem:
                            if (outExplorer != null)
                            {
                                // Second phase. The dialog title saved as WindowName is used as
                                // the name condition to find list items, and the check passes when
                                // the item named SearchFolderType is selected.
                                if (v.Parameters.ContainsKey("Window"))
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of attribute ControTypeProperty in ListItem in the search folder form
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, v.Parameters["WindowName"]),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.ListItem),
                                        ControlType.ListItem, ref sText, ref oAEC);
                                    // Verify if the return value of automation elements is diferent from null
                                    if (oAEC != null)
                                    {
                                        // Return for each inspect all subobject
                                        foreach (AutomationElement oAE in oAEC)
                                        {
                                            // Get current state or info of the automation element
                                            AutomationElement.AutomationElementInformation oAEI;
                                            oAEI = oAE.Current;
                                            // Verify if the value of element is equal to the parameter SearchFolderType
                                            if (oAEI.Name == v.Parameters["SearchFolderType"])
                                            {
                                                // Get state current of select pattern
                                                SelectionItemPattern.SelectionItemPatternInformation oAEPatternValue;
                                                // An item named SearchFolderType that lacks
                                                // SelectionItemPattern throws, and the general catch
                                                // reports it.
                                                oAEPatternValue =
                                                    ((SelectionItemPattern) oAE.GetCurrentPattern(SelectionItemPattern.Pattern)).Current;
                                                // Verify if state is select
                                                if (oAEPatternValue.IsSelected)
                                                {
                                                    v.bCorrect = true;
                                                    break;
                                                }
                                            }
                                        } // End verify for tree elements
                                    }
                                }
                                else if ((!v.Parameters.ContainsKey("Window")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.FolderSearch) >= 0))
                                {
                                    // First phase, run when the active title contains
                                    // autoText.FolderSearch. It stores the marker and the full
                                    // title, so the second phase can find the same dialog by its
                                    // complete name even if the title has more text than the
                                    // autoText value.
                                    v.Parameters.Add("Window", "ok");
                                    v.Parameters.Add("WindowName", InspectWindows.GetActiveWindowTitle());
                                }
                            }
                            break;
                        // Verify if the form of the Search Folder criteria is opened
                        case LMSOOutlookVal.ExistSearchFolderCriteria:
                            // Only checks that a SearchFolderCriteria window is recorded. No item
                            // or control state is read.
                            if ((outExplorer != null) && (WindowNamesOpenedList.Contains(LMSOEnumWindows.SearchFolderCriteria)))
                                v.bCorrect = true;
                            break;
                        // Verify if the option are selected
                        case LMSOOutlookVal.SearchHierarchy:
                            // Four separate attempts look for search-box text in different parts
                            // of the Outlook window. Each has its own try, so a failure in one
                            // still lets the others run. Any attempt whose sText contains
                            // SearchCriteria sets the result.
                            if (outExplorer != null)
                            {
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxTextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    // IndexOf without a StringComparison is culture-sensitive and
                                    // case-sensitive, so "Budget" does not match "budget".
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                                // This attempt reads the Edit text of a NetUITextbox under
                                // NetUIFolderBarRoot.
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIFolderBarRoot"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUITextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIFolderBarRoot"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUITextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                                // The last attempt reads a NetUISearchBoxTextbox under
                                // NetUIFolderBarRoot, with the same case-sensitive substring test.
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIFolderBarRoot"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxTextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                            }
                            break;
                        // Verify if the option are selected second parte
                        case LMSOOutlookVal.SearchHierarchySecond:
                            if (outExplorer != null)
                            {
                                // Like SearchHierarchy, this case makes independent attempts, each
                                // in a try with an empty catch. Any attempt that finds
                                // SearchCriteria in its text passes.
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    // Instead of a container and target pair, this attempt passes
                                    // an ordered list of class-name conditions, from the
                                    // command-bar dock down to the search box textbox, with no
                                    // TreeScope. The Edit control type is given for the last
                                    // element.
                                    var lstla = new List<LMSOWindowElemntCondition>()
                                    {
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxAnchor"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxTextbox")
                                    };
                                    AutomationElementCollection oAEC = null;
                                    string sText = "";
                                    //Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd, null, lstla, ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                                // The second attempt looks for the search box under an AfxWndW
                                // element.
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "AfxWndW"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxTextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                            }
                            break;
                        // Verify if the option are selected third parte
                        case LMSOOutlookVal.SearchHierarchyThird:
                            if (outExplorer != null)
                            {
                                // Tries the search box under NetUInetpane first, then under
                                // AfxWndW. Each try is separate, so the second runs even if the
                                // first throws.
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxTextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "AfxWndW"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUISearchBoxTextbox"),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["SearchCriteria"]) > -1) v.bCorrect = true;
                                }
                                catch (Exception) { }
                            }
                            break;
                        // Verify if the Advance Find form is displayed
                        case LMSOOutlookVal.ExistsAdvanceForm:
                            // Passes when the active window title contains LookSearch, ignoring
                            // case. No window content is read.
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(v.Parameters["LookSearch"], StringComparison.OrdinalIgnoreCase) > -1))
                                v.bCorrect = true;
                            break;
                        // Verify if the Advance Find form is displayed
                        case LMSOOutlookVal.ExistsAdvanceForm2:
                            // Same title test as ExistsAdvanceForm, under its own validation
                            // value.
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(v.Parameters["LookSearch"], StringComparison.OrdinalIgnoreCase) > -1))
                                v.bCorrect = true;
                            break;
                        // Verify if exist the folder "Wall Schedule"
                        case LMSOOutlookVal.RenameSearchFolder:
                            if (outExplorer != null)
                            {
                                // Second phase. The Edit text under the saved dialog title must
                                // contain FolderName, using a case-sensitive test. If it does not,
                                // a RenameFolder entry in WindowNamesOpenedList also passes.
                                if (v.Parameters.Keys.Contains("Window"))
                                {                                 
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, v.Parameters["WindowName"]),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.Edit),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["FolderName"]) > -1) v.bCorrect = true;
                                    else if (WindowNamesOpenedList.Contains(LMSOEnumWindows.RenameFolder)) v.bCorrect = true; // Next time
                                }
                                else if ((!v.Parameters.Keys.Contains("Window")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.CreateNewFolder) >= 0))
                                {
                                    // First phase, run when the title contains
                                    // autoText.CreateNewFolder. It stores the marker and the exact
                                    // title for the later element lookup.
                                    v.Parameters.Add("Window", "ok");
                                    v.Parameters.Add("WindowName", InspectWindows.GetActiveWindowTitle());
                                }
                            }
                            break;
                        // Verify if exist the form "Create rules"
                        case LMSOOutlookVal.AppearsCreateRulesForm:
                            // One test: the active window title must contain autoText.RulesWizard.
                            if ((outExplorer != null) &&
                                ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.RulesWizard) >= 0)) v.bCorrect = true;
                            break;
                        // Verify if the form are displayed without from "Abc..."
                        case LMSOOutlookVal.EnteredSavedPhrase:
                            if (outExplorer != null)
                            {
                                // Second phase. It runs only while the SearchText dialog is the
                                // active window, and compares the Edit text under it with
                                // WordToAdd, ignoring case.
                                if (v.Parameters.Keys.Contains("Window"))
                                {
                                    if ((InspectWindows.GetActiveWindowTitle().IndexOf(autoText.SearchText) >= 0))
                                    {
                                        // Get hWnd Outlook
                                        IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                        string sText = "";
                                        AutomationElementCollection oAEC = null;
                                        // Get LMSOAEC of any element of TabItem in outlook options
                                        LMSOWindowElements.GetElementText(oHwnd,
                                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.SearchText),
                                            TreeScope.Descendants,
                                            new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.Edit),
                                            ControlType.Edit, ref sText, ref oAEC);
                                        if (sText.IndexOf(v.Parameters["WordToAdd"], StringComparison.OrdinalIgnoreCase) > -1) v.bCorrect = true;
                                    }
                                }
                                else if ((!v.Parameters.Keys.Contains("Window")) &&
                                         ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.RulesWizard) >= 0))
                                {
                                    // First phase. A Rules Wizard title stores the marker, so the
                                    // word check cannot pass before the wizard has been seen.
                                    v.Parameters.Add("Window", "ok");
                                }
                            }
                            break;
                        // Verify if exist the Category of the item in the form "Rules Wizard"
                        case LMSOOutlookVal.ExistCategorySelect:
                            if (outExplorer != null)
                            {
                                // After the marker from a Rules Wizard title, passes when the
                                // active title contains autoText.ColorCategory. No element is
                                // read.
                                if (v.Parameters.Keys.Contains("Window"))
                                {
                                    if ((InspectWindows.GetActiveWindowTitle().IndexOf(autoText.ColorCategory) > -1))
                                        v.bCorrect = true;
                                }
                                else if ((!v.Parameters.Keys.Contains("Window")) &&
                                         ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.RulesWizard) > -1))
                                    v.Parameters.Add("Window", "Ok");
                            }
                            break;
                        // Verify if exist the Name in the form "Rules Wizard"
                        case LMSOOutlookVal.RuleNameRules:
                            if (outExplorer != null)
                            {
                                // Second phase. It reads the Edit text under the element named
                                // autoText.RulesWizard and passes if it contains RuleName,
                                // ignoring case. The first phase stores the marker while that
                                // wizard's title is active.
                                if (v.Parameters.Keys.Contains("Window"))
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.RulesWizard),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.Edit),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["RuleName"], StringComparison.OrdinalIgnoreCase) > -1) v.bCorrect = true;
                                }
                                else if ((!v.Parameters.Keys.Contains("Window")) &&
                                         ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.RulesWizard) >= 0))
                                {
                                    v.Parameters.Add("Window", "ok");
                                }
                            }
                            break;
                        // Verify if the form "Run Rules" is displayed
                        case LMSOOutlookVal.RunRulesForm:
                            // One title test, for autoText.RunRules.
                            if ((outExplorer != null) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.RunRules) > -1)) v.bCorrect = true;
                            break;
                        // Verify if the form "AutoAccept Rules" is displayed
                        case LMSOOutlookVal.ExitsAutoRulesForm:
                            try
                            {
                                // Unlike most cases, this one does not need an explorer. It needs
                                // a non-null active title that contains
                                // autoText.NavigationOptions, and any error is caught without a
                                // report.
                                var sTitle = InspectWindows.GetActiveWindowTitle();
                                if ((sTitle != null) && (sTitle.IndexOf(autoText.NavigationOptions) >= 0)) v.bCorrect = true;
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        // Verify if the search option is selected
                        case LMSOOutlookVal.DisabledSearch:
                            // Two-phase Options check. After "Win" is stored, radio buttons under
                            // NetUIElement are scanned for the one named SearchOptions, and the
                            // check passes if it is selected. Errors in this phase are caught
                            // locally, so a button without SelectionItemPattern just ends the
                            // scan.
                            if ((outExplorer != null) && (v.Parameters.ContainsKey("Win")))
                            {
                                try
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any element of TabItem in outlook options
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIRadioButton"),
                                        ControlType.RadioButton, ref sText, ref oAEC);
                                    // Verify if the return value of automation elements is diferent from null or if it has more 1 element
                                    if (oAEC != null && (oAEC.Count >= 1))
                                    {
                                        // Return for each inspect all subobject
                                        foreach (AutomationElement oAE in oAEC)
                                        {
                                            // Get current state or info of the automation element
                                            AutomationElement.AutomationElementInformation oAEI;
                                            oAEI = oAE.Current;
                                            // Verify if the value of element is equal to the parameter Tasks
                                            if (oAEI.Name == v.Parameters["SearchOptions"])
                                            {
                                                // Get state current of select pattern
                                                SelectionItemPattern.SelectionItemPatternInformation oAEPatternValue;
                                                oAEPatternValue =
                                                    ((SelectionItemPattern) oAE.GetCurrentPattern(SelectionItemPattern.Pattern))
                                                        .Current;
                                                // Verify if state is select
                                                if (oAEPatternValue.IsSelected)
                                                {
                                                    v.bCorrect = true;
                                                    break;
                                                }
                                            }
                                        } // End verify for tree elements
                                    }
                                }
                                catch (Exception)
                                {
                                    // Ignore detailed
                                }
                            }
                            else if ((!v.Parameters.ContainsKey("Win")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.OutlookOptions) >= 0))
                                v.Parameters.Add("Win", "1"); // NextTimes
                            break;
                        // Verify if the General Options value
                        case LMSOOutlookVal.OfficeBackground:
                            // After the "Win" marker, looks for the combo box named
                            // autoText.OfficeBackground inside Outlook Options. Its current
                            // ValuePattern value, converted to text, must equal Background
                            // exactly.
                            if ((outExplorer != null) && (v.Parameters.ContainsKey("Win")))
                            {
                                // Get hWnd Outlook
                                IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                string sText = "";
                                AutomationElementCollection oAEC = null;
                                // Get LMSOAEC of any element of attribute ControTypeProperty in ComboBox with into of Outlook options
                                LMSOWindowElements.GetElementText(oHwnd,
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.OutlookOptions),
                                    TreeScope.Descendants,
                                    new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.ComboBox),
                                    ControlType.ComboBox, ref sText, ref oAEC);
                                // Verify if the return value of automation elements is diferent from null or if it has more 1 element
                                if (oAEC != null && (oAEC.Count >= 1))
                                {
                                    // Return for each inspect all subobject
                                    foreach (AutomationElement oAE in oAEC)
                                    {
                                        // Get current state or info of the automation element
                                        AutomationElement.AutomationElementInformation oAEI;
                                        // Both the label and the value must match on the same
                                        // combo box. A matching value on another combo box does
                                        // not count.
                                        oAEI = oAE.Current;
                                        // Verify if the value of element is equal to the parameter "Office Background"
                                        if ((oAEI.Name == autoText.OfficeBackground) &&
                                            ((oAE.GetCurrentPropertyValue(ValuePattern.ValueProperty)).ToString() ==
                                             v.Parameters["Background"]))
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    } // End verify for tree elements
                                }
                            }
                            else if ((!v.Parameters.ContainsKey("Win")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.OutlookOptions) >= 0))
                                v.Parameters.Add("Win", "1"); // NextTimes
                            break;
                        // Verify if exist and is enabled the checkbox "Empty Folder when exiting"
                        case LMSOOutlookVal.GeneralEmptyItems:
                            // After the "Win" marker, scans checkboxes under NetUIElement.
                            // TryGetCurrentPattern skips elements without TogglePattern instead of
                            // throwing. The checkbox named autoText.EmptyFolders must be in
                            // ToggleState.On; Off and Indeterminate do not pass.
                            if ((outExplorer != null) && (v.Parameters.ContainsKey("Win")))
                            {
                                // Get hWnd Outlook
                                IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                string sText = "";
                                AutomationElementCollection oAEC = null;
                                // Get LMSOAEC of any element of attribute ControTypeProperty in checkbox with into of Outlook options
                                LMSOWindowElements.GetElementText(oHwnd,
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                    TreeScope.Descendants,
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUICheckbox"),
                                    ControlType.CheckBox, ref sText, ref oAEC);
                                // Verify if the return value of automation elements is diferent from null or if it has more 1 element
                                if (oAEC != null && (oAEC.Count >= 1))
                                {
                                    // Return for each inspect all subobject
                                    foreach (AutomationElement oAE in oAEC)
                                    {
                                        object oPatternObject;
                                        // Get pattern toogle selection from current element to search
                                        if (oAE.TryGetCurrentPattern(TogglePattern.Pattern, out oPatternObject))
                                        {
                                            TogglePattern oPatternToogle = oPatternObject as TogglePattern;
                                            // Get info current this element
                                            AutomationElement.AutomationElementInformation oAEI;
                                            oAEI = oAE.Current;
                                            // Verify if the value of element is equal to the parameter "Empty Folder when exiting"
                                            if (oAEI.Name == autoText.EmptyFolders)
                                            {
                                                TogglePattern.TogglePatternInformation oTPI;
                                                oTPI = oPatternToogle.Current;
                                                if (oTPI.ToggleState == ToggleState.On)
                                                {
                                                    v.bCorrect = true;
                                                    break;
                                                }
                                            }
                                        } // End try get the pattern current element
                                    } // End verify for tree elements
                                }
                            }
                            else if ((!v.Parameters.ContainsKey("Win")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.OutlookOptions) >= 0))
                                v.Parameters.Add("Win", "1"); // NextTimes
                            break;
                        // Verify if the new Editor OutlookMail have the word with the parameter "Subject"
                        case LMSOOutlookVal.NewMailWithSubject:
                            // Any open mail whose Subject contains Subject, ignoring case, passes.
                            // An open mail with a null Subject throws into the general catch. The
                            // break leaves only the inspector loop.
                            if (outExplorer != null)
                            {
                                foreach (Inspector inspectMail in outlook.Inspectors)
                                {
                                    if (inspectMail.CurrentItem is MailItem)
                                    {
                                        var email = inspectMail.CurrentItem as MailItem;
                                        if ((email.Subject).IndexOf(v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase) > -1)
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        // Verify if the new Editor OutlookContact is displayed with kind "NameContact"
                        case LMSOOutlookVal.NewContactForm:
                            // Title test with a culture-sensitive, case-sensitive IndexOf against
                            // NameContact.
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(v.Parameters["NameContact"]) > -1)) v.bCorrect = true;
                            break;
                        // Verify if the new Appointment form is displayed with the "Subject"
                        case LMSOOutlookVal.NewAppointmentWithSubject:
                            if (outExplorer != null)
                            {
                                // Same approach as NewMailWithSubject, for open appointment forms:
                                // a case-insensitive subject substring is enough.
                                foreach (Inspector inspecFormTask in outlook.Inspectors)
                                {
                                    if (inspecFormTask.CurrentItem is AppointmentItem)
                                    {
                                        var appoitmen = inspecFormTask.CurrentItem as AppointmentItem;
                                        if ((appoitmen.Subject).IndexOf(v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase) > -1)
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        // Verify if reminder the Appointment
                        case LMSOOutlookVal.AppointmentReminder:
                            if (outExplorer != null)
                            {
                                foreach (Inspector inspecReminder in outlook.Inspectors)
                                {
                                    if (inspecReminder.CurrentItem is AppointmentItem)
                                    {
                                        var appoitmen = inspecReminder.CurrentItem as AppointmentItem;
                                        int iReminderMinutes;
                                        // ReminderMinutesBeforeStart is compared with Duration as
                                        // text. Example: a 15-minute reminder gives "15", which
                                        // passes against "15" but fails against "15.0" or " 15".
                                        iReminderMinutes = appoitmen.ReminderMinutesBeforeStart;
                                        if ((iReminderMinutes.ToString()) == v.Parameters["Duration"])
                                        {
                                            v.bCorrect = true;
                                        }
                                    }
                                }
                            }
                            break;
                        // Verify if the form "Stationery and Fonts" is open
                        case LMSOOutlookVal.ExistsStateryFontForm:
                            try
                            {
                                // The title is trimmed and upper-cased. Each of three autoText
                                // values is tried in its own try, so one failed comparison does
                                // not stop the others, and any match passes. ToUpper uses the
                                // current culture.
                                var srForm = InspectWindows.GetActiveWindowTitle();
                                if (srForm != null)
                                {
                                    try
                                    {
                                        if ((srForm.Trim().ToUpper()).Contains((autoText.ThemeOrStationery.Trim()).ToUpper())) v.bCorrect = true;
                                    }
                                    catch (Exception){}
                                    try
                                    {
                                        if ((srForm.Trim().ToUpper()).Contains((autoText.Font.Trim()).ToUpper())) v.bCorrect = true;
                                    }
                                    catch (Exception) { }
                                    try
                                    {
                                        if ((srForm.Trim().ToUpper()).Contains((autoText.SingaturesAndStat.Trim()).ToUpper())) v.bCorrect = true;
                                    }
                                    catch (Exception) { }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        // Verify if the form Options is open
                        case LMSOOutlookVal.ModifiedColorSchemeFile:
                            // Two-phase check. Outlook Options seen first. Afterwards the Office
                            // Theme combo box must hold the theme value while the Options window
                            // is active.
                            if ((outExplorer != null) && (v.Parameters.ContainsKey("Win")))
                            {
                                // Get hWnd Outlook
                                IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow,
                                    outExplorer.Caption);
                                // oAec stays null if the helper sets nothing, and the null check
                                // below handles that case. The match also re-reads the active
                                // title, so the Options window must still be in front.
                                string sText = "";
                                AutomationElementCollection oAec = null;
                                // Get LMSOAEC of any element of TabItem in outlook options
                                LMSOWindowElements.GetElementText(oHwnd,
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.OutlookOptions),
                                    TreeScope.Descendants,
                                    new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.ComboBox),
                                    ControlType.ComboBox, ref sText, ref oAec);
                                // Verify if the return value of automation elements is diferent from null or if it has more 1 element
                                if (oAec != null)
                                    // Return for each inspect all subobject
                                    foreach (AutomationElement aec in oAec)
                                    {
                                        // Get current state or info of the automation element
                                        AutomationElement.AutomationElementInformation oAEI = aec.Current;
                                        // Verify if the value of element is equal to the parameter "Office Background"
                                        if ((oAEI.Name == autoText.OfficeTheme) &&
                                            ((aec.GetCurrentPropertyValue(ValuePattern.ValueProperty)).ToString() ==
                                             v.Parameters["ThemeOffice"]) && InspectWindows.GetActiveWindowTitle().IndexOf(autoText.OutlookOptions) >= 0)
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    } // End verify for tree elements
                            }
                            else if ((!v.Parameters.ContainsKey("Win")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.OutlookOptions) >= 0))
                                v.Parameters.Add("Win", "1"); // NextTimes
                            break;
                        // Verify if exist the form "Meeting body"
                        case LMSOOutlookVal.ExistMeetingBooking:
                            if (outExplorer != null)
                            {
                                foreach (Inspector inspecBooking in outlook.Inspectors)
                                {
                                    if (inspecBooking.CurrentItem is AppointmentItem)
                                    {
                                        var appoitmen = inspecBooking.CurrentItem as AppointmentItem;
                                        // HourStart is parsed for each open appointment. Location
                                        // must equal the parameter exactly and with case. Then the
                                        // start time of day in the item's start zone must equal
                                        // the parsed value, seconds included.
                                        var startTime = TimeSpan.ParseExact(v.Parameters["HourStart"], "g", CultureInfo.InvariantCulture);
                                        if (appoitmen.Location.ToString() == v.Parameters["Location"])

                                            if (appoitmen.StartInStartTimeZone.TimeOfDay == startTime) v.bCorrect = true;
                                    }
                                }
                            }
                            break;
                        // Verify if exist the form "New Message"
                        case LMSOOutlookVal.NewMailItemCreate:
                            if (outExplorer != null)
                            {
                                foreach (Inspector inspecMailMessage in outlook.Inspectors)
                                {
                                    if (inspecMailMessage.CurrentItem is MailItem)
                                    {
                                        var sSubjectMail = inspecMailMessage.CurrentItem as MailItem;

                                        // A new mail form's Subject can read as null. For such an
                                        // item, this assigns a char plus a null string, which
                                        // gives a single space. The check that follows looks only
                                        // at the active title containing autoText.Custom.
                                        if (sSubjectMail.Subject == null)
                                            sSubjectMail.Subject = ' ' + sSubjectMail.Subject;
                                    }
                                }
                            }
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.Custom) >= 0)) v.bCorrect = true;
                            break;
                        // Check the Quick Step Form is visualized
                        case LMSOOutlookVal.QuickStepsOptOpen:
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.QuickStep) >= 0)) v.bCorrect = true;
                            break;
                        // Check the form ContactGroup is visualized
                        case LMSOOutlookVal.NameNewContactGroup:
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.ContactGroup) >= 0)) v.bCorrect = true;
                            break;
                        // Check if there exist the exported file
                        case LMSOOutlookVal.ExistExportedFile:
                            if ((outExplorer != null) &&
                                (File.Exists(Path.Combine(sMyProjectsFilesPath,
                                    string.Format("{0}{1}", v.Parameters["Name"], v.Parameters["Type"]))))) v.bCorrect = true;
                            break;
                        // Check if exist de form Automatic Replies
                        case LMSOOutlookVal.AutomaticRepliesForm:
                            // Because && binds tighter than ||, either title,
                            // autoText.AutomaticReply or autoText.OutlookReplyAutomatic, passes at
                            // once when an explorer exists.
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.AutomaticReply) >= 0) || 
                                (outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.OutlookReplyAutomatic) >= 0)) v.bCorrect = true;
                            // Check if exist de form and the text < >
                            else if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.Seminar, StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                // Otherwise, when the title contains autoText.Seminar, any open
                                // appointment whose Inspector exposes a WordEditor and whose Body
                                // is not null passes.
                                foreach (Inspector inspecMailMessage in outlook.Inspectors)
                                {                                   
                                    // Verify if the instace of the window is Calendar item
                                    if ((inspecMailMessage.CurrentItem is _AppointmentItem) && // New Appoitment
                                        (inspecMailMessage.WordEditor != null) &&
                                        ((inspecMailMessage.CurrentItem as _AppointmentItem).Body != null)) // With Body correct
                                        v.bCorrect = true;
                                }
                            }
                            break;
                        // Check if exist de folder "Inboxes"
                        case LMSOOutlookVal.ImportedInbox:
                            if (outExplorer != null)
                            {
                                // The import checks share one shape: scan the top-level folders of
                                // the first store and pass on the first folder whose name contains
                                // the autoText value, ignoring case, and whose item count reaches
                                // a minimum. Here a folder matching autoText.Inbox needs at least
                                // 2 items.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.Inbox, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 2))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist de folder "Drafts"
                        case LMSOOutlookVal.ImportedDrafts:
                            if (outExplorer != null)
                            {
                                // Drafts: the name must contain autoText.Draft and the folder must
                                // hold at least 1 item, so an empty drafts folder fails.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.Draft, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 1))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist de folder "Sent Item"
                        case LMSOOutlookVal.ImportedSentItems:
                            if (outExplorer != null)
                            {
                                // Sent items need at least 5 items. A matching folder with 4
                                // fails, and the scan goes on to the next folder.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.SentItems, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 5))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist de folder "Tasks"
                        case LMSOOutlookVal.ImportedTasks:
                            if (outExplorer != null)
                            {
                                // Tasks need at least 2 items in a folder whose name contains
                                // autoText.Tasks.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.Tasks, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 2))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist de folder "Notes"
                        case LMSOOutlookVal.ImportedNotes:
                            if (outExplorer != null)
                            {
                                // Notes need at least 2 items in a folder whose name contains
                                // autoText.Notes.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.Notes, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 2))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist de folder "Calendar"
                        case LMSOOutlookVal.ImportedCalendar:
                            if (outExplorer != null)
                            {
                                // The calendar folder, matched by autoText.CalendarItems, needs at
                                // least 3 items.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.CalendarItems, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 3))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist de folder "Contacts"
                        case LMSOOutlookVal.ImportedContacts:
                            if (outExplorer != null)
                            {
                                // Contacts need at least 4 items in a folder whose name contains
                                // autoText.Contacts.
                                Folders oFolders = outlook.Session.Stores[1].GetRootFolder().Folders;
                                for (int i = 1; i <= oFolders.Count; i++)
                                {
                                    if ((oFolders[i].Name.IndexOf(autoText.Contacts, StringComparison.OrdinalIgnoreCase) > -1) &&
                                        (oFolders[i].Items.Count >= 4))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Check if exist the new color categories created
                        case LMSOOutlookVal.ImportedCategories:
                            // Passes when the session holds 6 or more categories in total,
                            // whatever their names.
                            if ((outExplorer != null) && (outlook.Session.Categories.Count >= 6)) v.bCorrect = true;
                            break;
                        // Check if two shared folder Calendar and Inbox
                        case LMSOOutlookVal.SharedFolderWeb:
                            if (outExplorer != null)
                            {
                                // Walks the top-level folders of the first store. Inside the
                                // folder named like autoText.Inbox, it looks for a subfolder named
                                // like autoText.FolderWeb. Any other top-level folder passes if
                                // its own name contains autoText.FolderWeb.
                                foreach (Folder oRootShared in outlook.Session.Stores[1].GetRootFolder().Folders)
                                {
                                    // Each folder is read inside its own try, so an error on one
                                    // folder is ignored and the scan continues with the next.
                                    try
                                    {
                                        if ((oRootShared.Name.IndexOf(autoText.Inbox, StringComparison.OrdinalIgnoreCase) > -1))
                                        {
                                            if (oRootShared.Folders.Count >= 1)
                                            {
                                                foreach (Folder oFolderShare in oRootShared.Folders)
                                                {
                                                    try
                                                    {
                                                        if (oFolderShare.Name.IndexOf(autoText.FolderWeb, StringComparison.OrdinalIgnoreCase) > -1)
                                                        {
                                                            v.bCorrect = true;
                                                            // This break leaves only the subfolder loop. The
                                                            // bCorrect test after the if-else then leaves the
                                                            // outer loop.
                                                            break;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (oRootShared.Name.IndexOf(autoText.FolderWeb, StringComparison.OrdinalIgnoreCase) > -1)
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                        if (v.bCorrect) break;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            break;
                        // Check the Theme setting Explorer and WordMail
                        case LMSOOutlookVal.ThemeStationeryForm:
                            // One title test, for autoText.ThemeOrStationery.
                            if ((outExplorer != null) &&
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.ThemeOrStationery) >= 0)) v.bCorrect = true;
                            break;
                        // Check if exist signature in Editor OutlookMail
                        case LMSOOutlookVal.InsertSignatureInMessage:
                            if (outExplorer != null)
                                try
                                {
                                    // Reads the first selected explorer item as a mail. It passes
                                    // when To equals a fixed address, ReplyRecipientNames contains
                                    // a fixed name, and an inline reply editor is open in the
                                    // explorer. A selection that is not a mail gives null and
                                    // fails, and errors are caught here.
                                    MailItem oMailReport = outExplorer.Selection[1] as MailItem;
                                    if ((oMailReport != null) &&
                                        ((oMailReport.To.ToString()) == "learner@practice.example") &&
                                        (oMailReport.ReplyRecipientNames.Contains("Winslow")) &&
                                        (outExplorer.ActiveInlineResponseWordEditor != null)) // AlwaysHasBody
                                        v.bCorrect = true;
                                }
                                catch (Exception) { } // Ignore exception because the window conflic with automation
                            break;
                        // Check the Form the recurring Tasks
                        case LMSOOutlookVal.ExistsRecurrencePatternForm:
                            // One title test, for autoText.RecurringTask.
                            if ((outExplorer != null) && (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.RecurringTask) >= 0))
                                v.bCorrect = true;
                            break;
                        // Check if exist the form "Accept, Decline or propose"
                        case LMSOOutlookVal.ExistTentativeNewTime:
                            // One title test, for autoText.AcceptOrDeclineAuto.
                            if ((outExplorer != null) && (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.AcceptOrDeclineAuto) >= 0))
                                v.bCorrect = true;
                            break;
                        // Check if there exist a (NoteItem), without into Trim
                        case LMSOOutlookVal.ExistNoteItem:
                            foreach (Inspector inspecMailMessage in outlook.Inspectors)
                            {
                                if (inspecMailMessage.CurrentItem is NoteItem)
                                {
                                    // Any open note with a readable Body passes, because the
                                    // length converted to text is never null. A note whose Body is
                                    // null throws into the general catch.
                                    int iBodyLength = (inspecMailMessage.CurrentItem as NoteItem).Body.Length;
                                    if (iBodyLength.ToString() != null) v.bCorrect = true;
                                }
                            }
                            break;
                        // Verify if exist the form "Add reminder"
                        case LMSOOutlookVal.ExistFormAddReminder:
                            // The active title must contain SubjectMeeting, ignoring case.
                            if ((outExplorer != null) &&
                                ((InspectWindows.GetActiveWindowTitle()).IndexOf(v.Parameters["SubjectMeeting"],
                                    StringComparison.OrdinalIgnoreCase) > -1))
                                // Exist form "Add reminder"
                                v.bCorrect = true;
                            break;
                        // Check if exist the form "Schedule Event"
                        case LMSOOutlookVal.ExitWindowPanelDwgEvent:
                            // One title test, for autoText.ScheduleEvent.
                            if ((outExplorer != null) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.ScheduleEvent) >= 0))
                                v.bCorrect = true;
                            break;
                        // Check if exist "Share calendar"
                        case LMSOOutlookVal.ShareCalendarForm:
                            if ((outExplorer != null) && (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.ShareCalendar) >= 0))
                                v.bCorrect = true;
                            break;
                        // Check if exist window with the tilte "Export to file"
                        case LMSOOutlookVal.ArchiveOrExportFolder:
                            // && binds tighter than ||, so the second operand alone can pass. It
                            // repeats the title test without the explorer check, so the case also
                            // passes when outExplorer is null.
                            if ((outExplorer != null) && (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.ExportDataFile) >= 0) ||
                                (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.ExportDataFile) >= 0)) v.bCorrect = true;
                            break;
                        // Verify if the rule moves the items to the folder specified
                        case LMSOOutlookVal.CreateRuleMoveToFolder:
                            if (outExplorer != null)
                            {
                                // Second phase. The Edit text under the saved dialog title must
                                // contain FolderName, or else the active title must contain
                                // autoText.RulesAlerts.
                                if (v.Parameters.ContainsKey("Window"))
                                {
                                    // Get hWnd Outlook
                                    IntPtr oHwnd = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                                    string sText = "";
                                    AutomationElementCollection oAEC = null;
                                    // Get LMSOAEC of any Edit element of the rule form
                                    LMSOWindowElements.GetElementText(oHwnd,
                                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, v.Parameters["WindowName"]),
                                        TreeScope.Descendants,
                                        new LMSOWindowElemntCondition(AutomationElement.ControlTypeProperty, ControlType.Edit),
                                        ControlType.Edit, ref sText, ref oAEC);
                                    if (sText.IndexOf(v.Parameters["FolderName"]) > -1) v.bCorrect = true;
                                    else if (InspectWindows.GetActiveWindowTitle().IndexOf(autoText.RulesAlerts) >= 0) v.bCorrect = true;
                                }
                                else if ((!v.Parameters.ContainsKey("Window")) && ((InspectWindows.GetActiveWindowTitle()).IndexOf(autoText.CreateRules) >= 0))
                                {
                                    // First phase, run when the title contains
                                    // autoText.CreateRules. It stores the marker and the full
                                    // title, which later serves as the element name.
                                    v.Parameters.Add("Window", "ok");
                                    v.Parameters.Add("WindowName", InspectWindows.GetActiveWindowTitle());
                                }
                            }
                            break;
                            #endregion
                    #endregion
                } // End switch Question
            }
            catch (COMException ex)
            {
                // The AutomationElement not existe, instance is null, ignore error
                if (ex.ErrorCode != -2147418111 && // NullInstance
                    ex.ErrorCode != -2146823683 && // NotManufactured
                    ex.ErrorCode != -2147352567 && // MenuSelect
                    ex.ErrorCode != -2147352567) // Automation windows no have instance
                {
                    // COM errors whose ErrorCode is in the listed set are dropped. All others are
                    // reported with Error status and a message holding the question id and order,
                    // the validation's numeric value, name and order, and the exception message.
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Error,
                        String.Format("Failed on LMSOOutlook_Validate5, COMException: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                            Question.idQuestion,
                            Question.iOrder,
                            (int) v.OutlookValidation,
                            v.OutlookValidation.ToString(),
                            v.iOrder,
                            ex.Message));
                }
            } // End catch
            catch (Exception e) // Some exception of timeoout the same exception to COM, ignore
            {
                // Any other exception is always reported, including a missing parameter or a null
                // item read that one of the cases can raise. This clause must follow the
                // COMException clause, because C# does not allow a general catch before a more
                // specific one.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Error,
                    String.Format("Failed on LMSOOutlook_Validate5: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                        Question.idQuestion,
                        Question.iOrder,
                        (int) v.OutlookValidation,
                        v.OutlookValidation.ToString(),
                        v.iOrder,
                        e.Message));
            }
        } // End private void LMSOOutlook_Validate5
    }
    #endregion
}
