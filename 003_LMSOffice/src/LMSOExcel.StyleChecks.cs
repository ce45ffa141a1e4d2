/*
 * Checks Excel formatting against expected values from a validation: whether a table uses a listed
 * style, and whether a range carries a given conditional format. The conditional-format check adds
 * at most one to a caller-held counter per call, so callers can total matches over several ranges.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using _Excel = Microsoft.Office.Interop.Excel;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        /// <summary>
        /// True when the table's style is one of the styles listed, separated by '|', in the "TableStyle" parameter.
        /// </summary>
        private static bool HasListedTableStyle(LMSOValidation validation, _Excel.ListObject listObject)
        {
            // Style names compare exactly and case-sensitively; a name listed twice makes
            // SingleOrDefault throw instead of returning.
            return validation.Parameters["TableStyle"].Split('|').ToList()
                .SingleOrDefault(s => s.Equals(((dynamic)listObject.TableStyle).Name.ToString())) != null;
        }

        /// <summary>
        /// Operation format: "formula1,formula2/type/color". Increases the counter once when the range
        /// already holds a conditional format with the same color and formulas.
        /// </summary>
        private static void CountMatchingFormatCondition(_Excel.Range range, string operacion, ref int flag)
        {
            // For example "A1,B1/1/255" gives formulas A1 and B1, type 1 and color "255"; a
            // missing part or a non-numeric type throws.
            string[] parts = operacion.Split('/');
            string[] formulas = parts[0].Split(',');
            int conditionType = int.Parse(parts[1]);
            string color = parts[2];

            switch (conditionType)
            {
                // Type 1 matches on color and both formulas, so it needs two comma-separated
                // formulas.
                case 1:
                    foreach (_Excel.FormatCondition condition in range.FormatConditions)
                    {
                        if (condition.Interior.Color.ToString().Equals(color, StringComparison.OrdinalIgnoreCase)
                            && condition.Formula1.ToString().Equals(formulas[0], StringComparison.OrdinalIgnoreCase)
                            && condition.Formula2.ToString().Equals(formulas[1], StringComparison.OrdinalIgnoreCase))
                        {
                            flag++;
                            // Returning on the first match keeps the increase to one even when
                            // several conditions match.
                            return;
                        }
                    }
                    break;
                // Type 5 ignores any second formula; other types leave the counter unchanged.
                case 5:
                    foreach (_Excel.FormatCondition condition in range.FormatConditions)
                    {
                        if (condition.Interior.Color.ToString().Equals(color, StringComparison.OrdinalIgnoreCase)
                            && condition.Formula1.ToString().Equals(formulas[0], StringComparison.OrdinalIgnoreCase))
                        {
                            flag++;
                            return;
                        }
                    }
                    break;
            }
        }
    }
}
