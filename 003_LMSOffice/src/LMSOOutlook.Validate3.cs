/*
 * Checks one Outlook validation step, chosen by v.OutlookValidation, and sets v.bCorrect when
 * Outlook's current state matches the expected values in v.Parameters. Some branches read the live
 * Outlook window through UI Automation, while others read the object model: time zones and the
 * calendar module's navigation groups and folders. The time-zone and delete branches store
 * baseline or progress values in v.Parameters on one call and compare against them on later calls,
 * so they can only pass after repeated calls with the same v. COM errors are reported through
 * LMSO_ValidationPerformed_Event unless they carry one of two excluded codes, and every other
 * exception is reported.
 */
using LMSOHelpers;
using LMSOEnums;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Automation;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        private void LMSOOutlook_Validate3(LMSOQuestions Question, LMSOValidation v)
        {
            // The switch below handles only the listed values; for any other value the method
            // returns without touching v.bCorrect.
            var val = v.OutlookValidation;

            try
            {
                switch (val)
                {
                    case LMSOOutlookVal.GetCalendarTime:
                        // The first call seeds AuxTime and ProsessPar, a normalized copy of
                        // StartTime with spaces and dots removed, e.g. "9:00 a. m." becomes
                        // "9:00am"; a missing StartTime throws KeyNotFoundException, which the
                        // general catch reports as a failure.
                        if (!v.Parameters.Keys.Contains("AuxTime"))
                        {
                            v.Parameters.Add("AuxTime", "");
                            v.Parameters.Add("ProsessPar", v.Parameters["StartTime"].Replace(" ", ""));
                            v.Parameters["ProsessPar"] = v.Parameters["ProsessPar"].Replace(".", "");
                        }

                        if (outExplorer != null)
                        {
                            // Finds the Outlook main window by class name and the explorer
                            // caption, then collects the combo box elements under it whose class
                            // is NetUIComboboxAnchor.
                            var expHandler = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                            string sResult = "";

                            AutomationElementCollection elements = null;

                            LMSOWindowElements.GetElementText(
                                expHandler,
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                TreeScope.Descendants,
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIComboboxAnchor"),
                                ControlType.ComboBox,
                                ref sResult,
                                ref elements
                            );


                            if (elements != null && elements.Count > 0)
                                foreach (AutomationElement element in elements)
                                {
                                    // Each combo box value gets the same space and dot stripping
                                    // as ProsessPar, so the two can be compared by substring
                                    // regardless of punctuation.
                                    v.Parameters["AuxTime"] = element.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString().Replace(" ", "");
                                    v.Parameters["AuxTime"] = v.Parameters["AuxTime"].Replace(".", "");

                                    var c = element.Current;
                                    // Because && binds tighter than ||, the loop also succeeds on
                                    // its first element whenever the Time window is in
                                    // WindowNamesOpenedList, whatever the combo box holds;
                                    // otherwise the element's Name must equal TypeTime and its
                                    // value must contain ProsessPar, ignoring case.
                                    if (c.Name == v.Parameters["TypeTime"] && v.Parameters["AuxTime"].IndexOf(v.Parameters["ProsessPar"], StringComparison.OrdinalIgnoreCase) >= 0
                                        || WindowNamesOpenedList.Contains(LMSOEnumWindows.Time))
                                    {
                                        v.bCorrect = true;

                                        break;
                                    }
                                }
                        }
                        break;

                    case LMSOOutlookVal.GetCalendarTimeZone:
                        // The exporter is obtained only to reach the Application and its current
                        // TimeZones entry.
                        var exporter = outNameSpace.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar).GetCalendarExporter();

                        if (!v.Parameters.Keys.Contains("TZone"))
                        {
                            // The first call records the current time-zone ID as the baseline, so
                            // on that call the comparison below is always false.
                            v.Parameters.Add("TZone", exporter.Application.TimeZones.CurrentTimeZone.ID);
                        }
                        // This is assigned on every call, so bCorrect returns to false if the time
                        // zone is set back to the baseline.
                        v.bCorrect = v.Parameters["TZone"] != exporter.Application.TimeZones.CurrentTimeZone.ID;

                        break;

                    case LMSOOutlookVal.GetCalendarNewTimeZone:
                        exporter = outNameSpace.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar).GetCalendarExporter();

                        // Niv records progress: "0" until the zone is seen to differ from the
                        // baseline, then "1".
                        if (!v.Parameters.Keys.Contains("TZone"))
                        {
                            v.Parameters.Add("TZone", exporter.Application.TimeZones.CurrentTimeZone.ID);
                            v.Parameters.Add("Niv", "0");
                        }

                        // Success needs at least three calls: a first that stores the baseline, a
                        // later one that sees a different zone and sets Niv to "1", and a later
                        // one that sees the baseline zone again.
                        if (v.Parameters["Niv"] == "0" && v.Parameters["TZone"] != exporter.Application.TimeZones.CurrentTimeZone.ID)
                        {
                            v.Parameters["Niv"] = "1";
                        }
                        else if (v.Parameters["Niv"] == "1" && v.Parameters["TZone"] == exporter.Application.TimeZones.CurrentTimeZone.ID)
                        {
                            v.bCorrect = true;
                        }

                        break;

                    case LMSOOutlookVal.GetCheckCalendarType:
                        if (outExplorer != null)
                        {
                            var expHandler = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption);
                            string sResult = "";

                            AutomationElementCollection elements = null;

                            // Looks for gallery buttons shown as list items under the element
                            // named autoText.PrintCalendarName.
                            LMSOWindowElements.GetElementText(
                                expHandler,
                                new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.PrintCalendarName),
                                TreeScope.Descendants,
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIGalleryButton"),
                                ControlType.ListItem,
                                ref sResult, ref elements
                            );

                            if (elements != null && elements.Count > 0)
                                foreach (AutomationElement element in elements)
                                {
                                    var c = element.Current;
                                    // Only the first gallery item whose Name equals NameType is
                                    // checked, and its selection state becomes the result, so an
                                    // unselected match sets bCorrect to false.
                                    if (c.Name == v.Parameters["NameType"])
                                    {
                                        var mySelectPattern = element.GetCurrentPattern(SelectionItemPattern.Pattern) as SelectionItemPattern;
                                        v.bCorrect = mySelectPattern.Current.IsSelected;

                                        break;
                                    }
                                }
                        }
                        break;
                    case LMSOOutlookVal.ValidateContactCalendarAdded:
                        if (outExplorer != null)
                        {
                            // The cast throws InvalidCastException when the current view is not a
                            // CalendarView, and the general catch reports it as a failure; the
                            // branch does nothing unless the view's name is autoText.VistaCal.
                            if (((CalendarView)outExplorer.CurrentView).Name == autoText.VistaCal)
                            {
                                // The navigation groups come from the active explorer of a newly
                                // created Outlook.Application object, not from outExplorer.
                                foreach (NavigationGroup item in ((CalendarModule)new Outlook.Application().ActiveExplorer().NavigationPane.Modules.GetNavigationModule(OlNavigationModuleType.olModuleCalendar)).NavigationGroups)
                                {
                                    if (item.Name == v.Parameters["AddGroup"])
                                    {
                                        foreach (NavigationFolder item2 in item.NavigationFolders)
                                        {
                                            // The match is a substring test on DisplayName, so a
                                            // ContactMan value of "Ann" also matches "Anna";
                                            // bCorrect is only ever set to true here, never reset.
                                            if (item2.DisplayName.Contains(v.Parameters["ContactMan"]))
                                            {
                                                v.bCorrect = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOOutlookVal.ContactGroupValidate:
                        if (outExplorer != null)
                        {
                            if (((CalendarView)outExplorer.CurrentView).Name == autoText.VistaCal)
                            {
                                foreach (NavigationGroup item in ((CalendarModule)new Outlook.Application().ActiveExplorer().NavigationPane.Modules.GetNavigationModule(OlNavigationModuleType.olModuleCalendar)).NavigationGroups)
                                {
                                    if (item.Name.Equals(v.Parameters["GroupContain"]))
                                    {
                                        foreach (NavigationFolder item2 in item.NavigationFolders)
                                        {
                                            if (item2.DisplayName.Contains(v.Parameters["ContactName"]))
                                            {
                                                // IsSelected prints as "True" or "False";
                                                // upper-casing both sides makes StatusC
                                                // case-insensitive, so "true" or "TRUE" both match a
                                                // selected folder.
                                                if (item2.IsSelected.ToString().ToUpper().Equals(v.Parameters["StatusC"].ToUpper()))
                                                {
                                                    v.bCorrect = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOOutlookVal.ContactGroupValidateCollapsed:
                        if (outExplorer != null)
                        {
                            if (((CalendarView)outExplorer.CurrentView).Name == autoText.VistaCal)
                            {
                                foreach (NavigationGroup item in ((CalendarModule)new Outlook.Application().ActiveExplorer().NavigationPane.Modules.GetNavigationModule(OlNavigationModuleType.olModuleCalendar)).NavigationGroups)
                                {
                                    if (item.Name == v.Parameters["GroupContain"])
                                    {
                                        foreach (NavigationFolder item2 in item.NavigationFolders)
                                        {
                                            if (item2.DisplayName.Contains(v.Parameters["ContactName"]))
                                            {
                                                // Unlike the branch above, this comparison is
                                                // case-sensitive, so StatusC must be exactly "True"
                                                // or "False" to match.
                                                if (item2.IsSelected.ToString() == v.Parameters["StatusC"])
                                                {
                                                    { v.bCorrect = true; }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOOutlookVal.DeleteValidateContactGroup:
                        if (outExplorer != null)
                        {
                            if (((CalendarView)outExplorer.CurrentView).Name == autoText.VistaCal)
                            {
                                // The list gathers both group names and folder display names, so
                                // NameDelete can refer to either a group or a contact folder.
                                List<string> myList = new List<string>();

                                foreach (NavigationGroup item in ((CalendarModule)new Outlook.Application().ActiveExplorer().NavigationPane.Modules.GetNavigationModule(OlNavigationModuleType.olModuleCalendar)).NavigationGroups)
                                {
                                    myList.Add(item.Name);
                                    foreach (NavigationFolder item2 in item.NavigationFolders)
                                    {
                                        myList.Add(item2.DisplayName);
                                    }
                                }
                                // These three checks run in this order so that each sees flags
                                // left by earlier calls. Trace: a call where the name is absent
                                // sets Noexiste; a later call where it is present sets existe; a
                                // later call where it is absent again sets bCorrect. If the name
                                // is present on the first call, no flag is set until it has been
                                // seen absent.
                                if (v.Parameters.ContainsKey("Noexiste") && myList.Contains(v.Parameters["NameDelete"])) { v.Parameters["existe"] = "1"; }
                                if (v.Parameters.ContainsKey("existe") && !myList.Contains(v.Parameters["NameDelete"])) { v.bCorrect = true; }
                                if (!myList.Contains(v.Parameters["NameDelete"])) { v.Parameters["Noexiste"] = "1"; }
                            }
                        }
                        break;
                    case LMSOOutlookVal.DeleteValidate:
                        if (outExplorer != null)
                        {
                            if (((CalendarView)outExplorer.CurrentView).Name == autoText.VistaCal)
                            {
                                // Only folder display names are gathered here, so a group whose
                                // name equals NameDelete is not counted as present.
                                List<string> myList = new List<string>();

                                foreach (NavigationGroup item in ((CalendarModule)new Outlook.Application().ActiveExplorer().NavigationPane.Modules.GetNavigationModule(OlNavigationModuleType.olModuleCalendar)).NavigationGroups)
                                {
                                    foreach (NavigationFolder item2 in item.NavigationFolders)
                                    {
                                        myList.Add(item2.DisplayName);
                                    }
                                }
                                // Same absent, present, absent sequence as the group branch,
                                // applied to folder names only.
                                if (v.Parameters.ContainsKey("Noexiste") && myList.Contains(v.Parameters["NameDelete"])) { v.Parameters["existe"] = "1"; }
                                if (v.Parameters.ContainsKey("existe") && !myList.Contains(v.Parameters["NameDelete"])) { v.bCorrect = true; }
                                if (!myList.Contains(v.Parameters["NameDelete"])) { v.Parameters["Noexiste"] = "1"; }
                            }
                        }
                        break;
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // COM errors with either of these two codes end the check without reporting
                // anything, so bCorrect keeps whatever value it had.
                if (e.ErrorCode != -2147418111 && e.ErrorCode != -2146823683)
                {
                    // The message gives the validation as its numeric byte value and its enum
                    // name, together with the question and validation ordering, so a failure can
                    // be traced to a specific step.
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Failed, string.Format("Failed on {0}, COMException: Question (Id-Order): {1}-{2}, Validation (Id-Name-Order): {3}-{4}-{5}, Error: {6}",
                        "LMSOOutlook_Validate3", Question.idQuestion, Question.iOrder, (byte)v.OutlookValidation, v.OutlookValidation.ToString(), v.iOrder, e.Message)
                    );
                }
            }
            catch (System.Exception e)
            {
                // Any other exception, including missing parameter keys and failed casts, is
                // reported as Failed with the same identifying details.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Failed, string.Format(
                    "Failed on {0}: Question (Id-Order): {1}-{2}, Validation (Id-Name-Order): {3}-{4}-{5}, Error: {6}", "LMSOOutlook_Validate3", Question.idQuestion, Question.iOrder, (byte)v.OutlookValidation, v.OutlookValidation.ToString(), v.iOrder, e.Message));
            }
        }
    }
}
