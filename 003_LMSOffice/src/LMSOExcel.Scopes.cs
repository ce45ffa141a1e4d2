using System;
using System.Dynamic;
using System.Linq;
using System.Windows.Media;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using DataTable = System.Data.DataTable;
using Thread = System.Threading.Thread;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        private sealed partial class ValidationScope
        {
            internal bool ContainsAnyContentRange(Microsoft.Office.Interop.Excel.Range item)
            {
                // ContentRanges holds entries separated by '|'. Any one found in the formula gives
                // true, and an empty entry matches every formula.
                return v.Parameters["ContentRanges"].Split('|').ToList().ToList()
                    .Any(x => item.FormulaLocal.ToString().Contains(x));
            }

            internal bool ContainsFunction(Microsoft.Office.Interop.Excel.Range r)
            {
                return r.FormulaLocal.ToString().Contains(v.Parameters["Function"]);
            }

            internal bool ContainsSecondText(string f)
            {
                return f.Contains(v.Parameters["Text2"]);
            }

            internal bool EndsWithFormatValues(dynamic r)
            {
                // The match is case-sensitive and uses the current culture, so a number in r is
                // compared in its culture-formatted form.
                return r.ToString().EndsWith(v.Parameters["FormatValues"]);
            }
        }

        private sealed class FormatConditionScope
        {
            public Microsoft.Office.Interop.Excel.FormatCondition fCondition;

            internal bool ColorEquals(string c)
            {
                // This compares the colour as text, so c must be in the same numeric form that
                // Interior.Color prints.
                return fCondition.Interior.Color.ToString().Equals(c);
            }
        }

        private sealed class FunctionSearchScope
        {
            public Microsoft.Office.Interop.Excel.Range range;

            internal bool ContainsFunctionText(string s)
            {
                // Spaces are stripped from both sides first, so "SUM( A1 )" matches "SUM(A1)". The
                // formula test ignores case and matches anywhere, while the value test must equal
                // the text exactly and is case-sensitive. A null range returns false, and an empty
                // cell's null Value2 fails only the value test.
                return range != null
                    && (range.FormulaLocal.ToString().Replace(" ", "").IndexOf(s.Replace(" ", ""), StringComparison.OrdinalIgnoreCase) >= 0
                        || ((object)range.Value2 != null && range.Value2.ToString().Replace(" ", "").Equals(s.Replace(" ", ""))));
            }
        }

        private sealed partial class RangeScope
        {
            public Microsoft.Office.Interop.Excel.Range range;
        }
    }
}
