/*
 * Uses UI Automation to read a combo box's text in the Outlook window and marks the validation
 * correct when it shows the expected shortcut. Three entries of M_Autotext, each passed through
 * Show, plus a fixed class name form the conditions given with the window handle to the
 * element-text reader.
 */
namespace LMSOffice
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Automation;
    using LMSOEnums;
    using LMSOHelpers;

    public partial class LMSOOutlook : LMSOOfficeApp
    {
        #region "LMSOcorrection functions offline"

        public void GetValidationAutoText(LMSOValidation v, dynamic M_Autotext, Func<string, string> Show)
        {
            // On any exception the check ends and leaves v unchanged, so bCorrect keeps whatever
            // value it had before.
            try
            {
                var hOutWnd = this.InspectWindows.FindWindowByClassName(
                    InspectWindows.sClassNameOutlookWindow,
                    this.outExplorer.Caption
                );

                List<LMSOWindowElemntCondition> containerConds =
                    new List<LMSOWindowElemntCondition>
                    {
                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, Show(M_Autotext[0])),
                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, Show(M_Autotext[1])),
                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, Show(M_Autotext[2]))
                    };

                var container = containerConds;
                AutomationElementCollection container1 = null;
                // Starts empty, so if the reader writes no text, neither shortcut string can
                // match.
                string strVal = "";
                LMSOWindowElements.GetElementText(hOutWnd, null, container, ControlType.ComboBox, ref strVal,
                    ref container1);

                // Two spellings of the same shortcut are accepted, and an already recorded Word
                // window passes even when strVal stays empty.
                if ((strVal.IsEqualTo("CTRL+SHIFT+1")  || strVal.IsEqualTo("CTRL+MAYÚS+1") || this.WindowNamesOpenedList.Contains(LMSOEnumWindows.WordIdentifiedWord)))
                {
                    v.bCorrect = true;
                    return;
                }

                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        #endregion
    }
}
