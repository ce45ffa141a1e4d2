using System.Collections.Generic;

namespace LMSOffice
{
    /// <summary>
    /// Logica di interazione per LMSOExcel.xaml
    /// </summary>
    public partial class LMSOExcel : LMSOOfficeApp
    {
        private sealed partial class FormulaConditionCheck
        {
            /// <summary>
            /// The cell passes when its formula or its value holds the condition; Value2 is
            /// tested only when the formula did not pass. The flag is left unchanged when both are null.
            /// </summary>
            internal void CheckCondition(string condition)
            {
                if (range.FormulaLocal != null)
                {
                    scope.v.bCorrect = range.FormulaLocal.ToString().Contains(condition);
                }
                if (range.Value2 != null && !scope.v.bCorrect)
                {
                    scope.v.bCorrect = range.Value2.ToString().Contains(condition);
                }
            }
        }

        /// <summary>
        /// Duplicate captions are appended again.
        /// </summary>
        private sealed class WindowCaptionCollector
        {
            public List<string> listFilesWord;
            public ExpertValidationScope parentScope;

            internal void AddWindowCaption(string file)
            {
                // The window is looked up by name three times; a missing or null caption skips the
                // add, and an empty caption is also skipped.
                if (parentScope.lmsoExcel.excel.Application.Windows[file.ToString()].Caption != null)
                {
                    if (!string.IsNullOrEmpty(parentScope.lmsoExcel.excel.Application.Windows[file.ToString()].Caption.ToString()))
                    {
                        listFilesWord.Add(parentScope.lmsoExcel.excel.Application.Windows[file.ToString()].Caption.ToString());
                    }
                }
            }
        }

        private sealed partial class SheetDataLists
        {
            public List<string> ContenganFormula;
            public List<string> DataOrdering;
            public List<string> Ordendatos;
        }
    }
}
