using System;
using System.Collections.Generic;
using System.Linq;


namespace LMSOffice
{
    /// <summary>
    /// One validation of a question: which check of the exam's application it runs, its
    /// parameters, and whether it has been met.
    /// </summary>
    public class LMSOValidation
    {
        public Boolean bActive { get; set; }
        public Boolean bCorrect { get; set; }
        public Boolean bReviewing { get; set; }

        /// <summary>
        /// Whether the background pass runs this validation. The app may change it; the value
        /// read from the exam stays in bDBAsynchronousValidation.
        /// </summary>
        public Boolean bAsynchronousValidation { get; set; }
        public Boolean bDBAsynchronousValidation { get; set; }

        public Byte iOrder { get; set; }
        public Int64 idQuestion { get; set; }
        public Int32 iNumberQuestion { get; set; }
        public Int32? iDocNumber { get; set; }

        /// <summary>
        /// Milliseconds the last run took; measured in debug mode only.
        /// </summary>
        public Int64 ExecTime { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
        public Dictionary<string, string> OriginalParameters { get; set; }

        public LMSOWordVal WordValidation { get; set; }
        public LMSOExcelVal ExcelValidation { get; set; }
        public LMSOPowerPointVal PowerPointValidation { get; set; }
        public LMSOAccessVal AccessValidation { get; set; }
        public LMSOOutlookVal OutlookValidation { get; set; }

        /// <summary>
        /// The parameters as text, for the debug table: the current ones, and the ones the exam
        /// gave the validation.
        /// </summary>
        public string sParameters { get; set; }
        public string sRequiredValidations { get; set; }

        public LMSOValidation(Boolean _bActive, Byte _iOrder, Boolean _bCorrect, Boolean _bAsynchronousValidation, Dictionary<string, string> _Parameters, Int32? _iDocNumber, Int64 _idQuestion, Int32 _iNumberQuestion)
        {
            bActive = _bActive;
            iOrder = _iOrder;
            bCorrect = _bCorrect;
            bAsynchronousValidation = _bAsynchronousValidation;
            bDBAsynchronousValidation = _bAsynchronousValidation;
            Parameters = _Parameters;
            iDocNumber = _iDocNumber;
            idQuestion = _idQuestion;
            iNumberQuestion = _iNumberQuestion;
        }

        /// <summary>
        /// Keeps a copy of the parameters as loaded, before any validation adds its own.
        /// </summary>
        public void SetOriginalParameters()
        {
            OriginalParameters = new Dictionary<string, string>(Parameters);
            RefreshParameterString();
        }

        public void RefreshParameterString()
        {
            sParameters = ParametersToString(Parameters);
            sRequiredValidations = ParametersToString(OriginalParameters);
        }

        /// <summary>
        /// The id of the check, read from whichever application's validation is set.
        /// </summary>
        public Int16 GetValidationId()
        {
            if (WordValidation != 0) return (Int16)WordValidation;
            if (ExcelValidation != 0) return (Int16)ExcelValidation;
            if (PowerPointValidation != 0) return (Int16)PowerPointValidation;
            if (AccessValidation != 0) return (Int16)AccessValidation;
            return (Int16)OutlookValidation;
        }

        private static string ParametersToString(Dictionary<string, string> Params)
        {
            if (Params == null) return "";

            return String.Join("; ", Params.Select(p => String.Format("{0}={1}", p.Key, p.Value)));
        }
    }
}
