/*
 * Supplies the predicates and checks used to grade Excel tasks. ExpertValidationScope holds the
 * validation being graded in v and compares workbook objects (pivot items, format conditions,
 * ranges, sheets, pivot fields, trendlines, VBA components and COM add-ins) against text entries
 * of v.Parameters. The Earlier and Other predicates pick out sibling validations of one kind by
 * comparing question numbers with v's. Every ExpertValidationScope method reads v, so v must be
 * assigned before any of them runs. FieldScope only tests strings against its own field value.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Timers;
using LMSOEnums;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LMSOHelpers;
using Microsoft.Vbe.Interop;
using static System.Windows.Visibility;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        #region Validate

        private sealed partial class FieldScope
        {
            /// <summary>
            /// Case-sensitive substring test, so any string that merely contains the field value
            /// also matches.
            /// </summary>
            internal bool ContainsField(string x) { return x.Contains(@field); }
        }

        private sealed partial class ExpertValidationScope
        {
            /// <summary>
            /// The validation being graded; the predicates below compare against its
            /// iNumberQuestion and Parameters.
            /// </summary>
            public LMSOValidation v;
            public LMSOExcel lmsoExcel;
            public Func<Microsoft.Office.Interop.Excel.PivotField, bool> functionFieldPredicate;
            public Func<Microsoft.Office.Interop.Excel.Trendline, bool> trendlinePredicate;
            /// <summary>
            /// Strictly lower question number, so v itself and later questions are excluded.
            /// </summary>
            internal bool IsEarlierInsertSlicerValidation(LMSOValidation val) { return val.ExcelValidation == LMSOExcelVal.UsingDataSlicerPivotTable_InsertSlicer && val.iNumberQuestion < v.iNumberQuestion; }
            internal bool IsEarlierGroupingDataValidation(LMSOValidation val) { return val.ExcelValidation == LMSOExcelVal.GroupPivotTableData_GroupingData && val.iNumberQuestion < v.iNumberQuestion; }

            internal void CheckPowerPivotAddIn(Microsoft.Office.Core.COMAddIn item)
            {
                // Spaces are removed first, so "Power Pivot" also matches. The match is
                // case-sensitive and only ever sets bCorrect to true, so a false value stays
                // unless a connected add-in matches.
                if (item.Description.Replace(" ", "").IndexOf("PowerPivot") >= 0 && item.Connect)
                {
                    v.bCorrect = true;
                }
            }

            internal bool IsEarlierShowHistoryValidation(LMSOValidation val) { return val.ExcelValidation == LMSOExcelVal.ShowingHistoryChanges_Showing && val.iNumberQuestion < v.iNumberQuestion; }
            /// <summary>
            /// Excludes only v's own question number, so both earlier and later questions count;
            /// the next predicate applies the same test.
            /// </summary>
            internal bool IsOtherShowHideCommentValidationForCount(LMSOValidation validation) { return validation.ExcelValidation == LMSOExcelVal.UsingComments_ShowHideComment && !(validation.iNumberQuestion == v.iNumberQuestion); }
            internal bool IsOtherShowHideCommentValidationForFirst(LMSOValidation validation) { return validation.ExcelValidation == LMSOExcelVal.UsingComments_ShowHideComment && !(validation.iNumberQuestion == v.iNumberQuestion); }
            internal bool IsOtherShowAllCommentsValidation(LMSOValidation validation) { return validation.ExcelValidation == LMSOExcelVal.UsingComments_ShowAllComments && !(validation.iNumberQuestion == v.iNumberQuestion); }
            internal bool IsOtherRegionalConfigurationValidation(LMSOValidation val) { return val.ExcelValidation == LMSOExcelVal.ChangeRegionalConfiguration && !(val.iNumberQuestion == v.iNumberQuestion); }
            internal bool IsEarlierOpenCloseCommandBarValidation(LMSOValidation val) { return val.ExcelValidation == LMSOExcelVal.UsingAccessibilityChecker_OpenCloseCommandBar && val.iNumberQuestion < v.iNumberQuestion; }
            /// <summary>
            /// Convert.ToBoolean accepts only "True" or "False" in any letter case; any other text
            /// throws.
            /// </summary>
            internal bool MatchesSelected(PivotItem y) { return y.Visible == Convert.ToBoolean(v.Parameters["Selected"]); }
            /// <summary>
            /// The colour is compared as text, so a yellow fill read as 65535 matches only the
            /// exact string "65535".
            /// </summary>
            internal bool HasHighlightColor(FormatCondition x) { return (bool)(((dynamic)x.Interior.Color).ToString() == v.Parameters["HighlightColorApply"]); }
            internal bool IsSheetNamedForLinkingData(Worksheet x) { return x.Name == v.Parameters["SheetName"]; }
            /// <summary>
            /// FormulaLocal uses the user's regional separators, so Link must be written in that
            /// form. The null check prevents calling ToString on an empty value.
            /// </summary>
            internal bool ContainsLink(Range item) { return (bool)(item.FormulaLocal != null && item.FormulaLocal.ToString().Contains(v.Parameters["Link"])); }
            internal bool HasSourceNumberFormat(Range item) { return (bool)(item.NumberFormatLocal != null && item.NumberFormatLocal.ToString().Equals(v.Parameters["FormatSource"])); }
            internal bool IsSheetNamedForFunctionField(Worksheet x) { return x.Name == v.Parameters["SheetName"]; }
            internal bool IsFunctionField(Microsoft.Office.Interop.Excel.PivotField x) { return x.Name == v.Parameters["FunctionField"]; }
            internal bool IsSheetNamedForPivotChart(Worksheet x) { return x.Name == v.Parameters["SheetName"]; }
            internal bool IsAxisCategoryField(Microsoft.Office.Interop.Excel.PivotField x) { return x.Name.ToString() == v.Parameters["AxisCategory"]; }
            internal bool IsSheetNamedForTrendline(Worksheet x) { return x.Name == v.Parameters["SheetName"]; }
            /// <summary>
            /// Both values are compared as ToString text; Type yields the enum name, such as
            /// xlLinear, so TrendLineType must hold that name.
            /// </summary>
            internal bool MatchesTrendline(Microsoft.Office.Interop.Excel.Trendline y) { return y.Period.ToString() == v.Parameters["Period"] && y.Type.ToString() == v.Parameters["TrendLineType"]; }
            internal bool IsSheetNamedForRunMacro(Worksheet x) { return x.Name == v.Parameters["SheetName"]; }

            /// <summary>
            /// Codess is expected to expose VBComponents. The result is true at the first component
            /// whose full code contains both NameComponent and Line1.
            /// </summary>
            internal bool ContainsMacroCode(dynamic Codess)
            {
                {
                    foreach (dynamic c in Codess.VBComponents)
                    {
                        if (c != null)
                        {
                            try
                            {
                                // Modules with no code are skipped.
                                if (((VBComponent)c).CodeModule.CountOfLines > 0)
                                {
                                    CodeModule codeModule = ((VBComponent)c).CodeModule;
                                    int qtd = 1;
                                    string Code = codeModule[qtd, ((VBComponent)c).CodeModule.CountOfLines].ToString();

                                    if (!string.IsNullOrEmpty(Code)
                                        && Code.Contains(v.Parameters["NameComponent"])
                                        && Code.Contains(v.Parameters["Line1"]))
                                    {
                                        return true;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any exception ends the whole search with false, even if a later
                                // component would have matched.
                                return false;
                            }
                        }

                    }

                    return false;
                }
            }

            /// <summary>
            /// With Line1 = "Selection.Font.Size = 14", the text after the first '=' is trimmed to
            /// "14" and compared with the font size as text.
            /// </summary>
            internal bool HasMacroFontSize(Range r) { return (bool)r.Font.Size.ToString().Equals(v.Parameters["Line1"].Split('=')[1].Trim()); }
            /// <summary>
            /// Case-sensitive test for the FunctionLanguage parameter.
            /// </summary>
            internal bool ContainsFunctionLanguage(string s) { return s.Contains(v.Parameters["FunctionLanguage"]); }
        }

        #endregion
    }
}
