using System;
using System.Collections.Generic;
using LMSOEnums;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        #region Constructor

        /// <summary>
        /// The base constructor starts the spreadsheet application. This one attaches the workbook
        /// handlers, starts the timer that pulls workbooks from other spreadsheet processes into
        /// this instance, and sets the windows that block validation in MOS competition mode (none
        /// are listed). Any failure is rethrown wrapped with the message prefix used here.
        /// </summary>
        public LMSOExcel(OfficeVersionsApplication _Course, string _sOfficeVersion, string _sInstalledOfficeVersion, ActionTypeProtocol _ActionProtocol, List<LMSOQuestions> ExamQuestions, LMSOEnumOfficeApp app, LMSOEnumLanguages language, LMSOFilePaths Paths, List<LMSOTemplates> Templates, ValidationEvenHandler validationEvenHandler, object _AuxObj, List<string> _AuxTemplates, List<string> _AuxResources)
            : base(_Course, _sOfficeVersion, _sInstalledOfficeVersion, _ActionProtocol, ExamQuestions, app, language, Paths, Templates, validationEvenHandler, _AuxObj, _AuxTemplates, _AuxResources)
        {
            try
            {
                excel.WorkbookOpen += excel_WorkbookOpen;
                excel.WorkbookBeforeClose += excel_WorkbookBeforeClose;
                excel.WorkbookNewSheet += excel_WorkbookNewSheet;

                CheckOtherExcelInstanceTimer = new System.Windows.Threading.DispatcherTimer();
                CheckOtherExcelInstanceTimer.Tick += new EventHandler(CheckOtherExcelInstanceTimer_Tick);
                CheckOtherExcelInstanceTimer.Interval = new TimeSpan(0, 0, 1);
                CheckOtherExcelInstanceTimer.Start();

                WindowsToCheck = new LMSOWindow[0];
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSOExcel: {0}", ex.Message));
            }
        }

        #endregion Constructor

        #region Validation scope

        /// <summary>
        /// The validation that the predicates of LMSOExcel.ParameterValidate read. Each validation family sets it
        /// before it runs them.
        /// </summary>
        private LMSOValidation v;

        /// <summary>
        /// The lists that the sort check of LMSOExcel.ParameterValidate fills; a new set is made for each check.
        /// </summary>
        private SheetDataLists sheetDataLists;
        private List<string> ContenganFormula { get { return sheetDataLists.ContenganFormula; } }
        private List<string> DataOrdering { get { return sheetDataLists.DataOrdering; } }
        private List<string> Ordendatos { get { return sheetDataLists.Ordendatos; } }

        private sealed partial class ValidationScope
        {
            public LMSOValidation v;
        }

        private sealed partial class FormulaConditionCheck
        {
            public Microsoft.Office.Interop.Excel.Range range;
            public ExpertValidationScope scope;
        }

        private sealed partial class FieldScope
        {
            public string field;
        }

        #endregion Validation scope
    }
}
