using System;
using System.Collections.Generic;
using System.Linq;


namespace LMSOffice
{
    /// <summary>
    /// One exam question. It holds its ordered validations and the orders of the questions that
    /// must be solved before it.
    /// </summary>
    public class LMSOQuestions
    {
        
		public Int16 iOrder { get; set; }

        public Int64 idQuestion { get; set; }

        public List<Int16> iOrderRequired { get; set; }

		public List<LMSOValidation> Validations { get; set; }

        /// <summary>
        /// Computed from the validations each time it is read. A question with no validations
        /// counts as correct. A null Validations list throws.
        /// </summary>
        public bool bCorrect { 
            get{
                bool ret = false;
                try
                {
                    ret = Validations.Where(v => v.bCorrect == true).Count() == Validations.Count;
                }
                catch(Exception ex)
                {
                    throw new Exception(string.Format("Failed at calculate the total correct: {0}",ex.Message));
                }
                return ret;
            }
        }

        public Boolean bInMaintenance { get; set; }

        public LMSOQuestions(Int16 _iOrder, Int64 _idQuestion, List<LMSOValidation> _Validations, List<Int16> _iOrderRequired, Boolean _bInMaintenance)
        {
            iOrder = _iOrder;
            idQuestion = _idQuestion;
            Validations = _Validations;
            iOrderRequired = _iOrderRequired;
            bInMaintenance = _bInMaintenance;
        }
    }
}
