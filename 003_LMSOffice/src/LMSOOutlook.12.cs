/*
 * Validates an Outlook task by scanning every open inspector window for a note whose body and
 * categories contain the phrases named in the validation parameters, recording any match on the
 * validation object.
 */
using System;
using System.Linq.Expressions;

using System.Xml.Serialization;
using MOI;
using Newtonsoft.Json;
using System.Windows.Threading;

using LMSOfficeAutotext;
using Outlook = Microsoft.Office.Interop.Outlook;


namespace LMSOffice
{
    /// <summary>
    /// The class has the methods for working with the Microsoft Outlook and its items.
    /// </summary>
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        public bool CheckValid(LMSOValidation v)
        {
            System.Action<dynamic> checkInspector = inspector =>
            {
                // Looking for a note item that contains the predefined
                // phrase
                if (inspector.CurrentItem is Outlook.NoteItem && inspector != null)
                {
                    dynamic note = inspector.CurrentItem as Outlook.NoteItem;
                    if (note != null)
                    {
                        // Both the TextNote and Category parameters must appear as
                        // case-insensitive substrings; matching only one leaves the result
                        // unchanged.
                        if (note.Body.IndexOf(v.Parameters["TextNote"], StringComparison.OrdinalIgnoreCase) > -1)
                        if (note.Categories.IndexOf(v.Parameters["Category"], StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            v.bCorrect = true;
                        }
                    }
                }
            };

            for (int i = 0; i < oOutlook.Inspectors.Count; i++)
            {
                // Outlook's Inspectors collection is indexed from 1, so the zero-based counter is
                // shifted by one.
                checkInspector(oOutlook.Inspectors[i + 1]);
            }
            // Nothing here sets bCorrect to false, so any earlier true value is kept.
            return v.bCorrect;
        }
    }
}
