/*
 * Builds a check that marks a validation correct when the inspected Outlook note's body contains
 * its TextNote parameter and its categories contain its Category parameter, both compared ignoring
 * case.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace EvbeRia
{
    public partial class LMSOOutlook: LMSOOfficeApp
    {
        private Action<dynamic> noteValidator(LMSOValidation v)
        {
            return inspector =>
            {
                if (inspector != null && inspector.CurrentItem is NoteItem)
                {
                    dynamic note = inspector.CurrentItem as NoteItem;
                    if (note != null)
                    {
                        if (note.Body.IndexOf(v.Parameters["TextNote"], StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            if (note.Categories.IndexOf(v.Parameters["Category"], StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                // This only ever sets true; a failing check leaves the earlier
                                // value unchanged.
                                v.bCorrect = true;
                            }
                        }
                    }
                }
            };
        }
    }
}
