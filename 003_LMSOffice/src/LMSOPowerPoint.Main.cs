using System;
using System.Collections.Generic;
using LMSOEnums;

namespace LMSOffice
{
    public partial class LMSOPowerPoint : LMSOOfficeApp
    {
        #region Constructor

        /// <summary>
        /// The base constructor starts PowerPoint. Its presentation events are then tied to the
        /// handlers of this class.
        /// </summary>
        public LMSOPowerPoint(OfficeVersionsApplication _Course, string _sOfficeVersion, string _sInstalledOfficeVersion, ActionTypeProtocol _ActionProtocol, List<LMSOQuestions> ExamQuestions, LMSOEnumOfficeApp app, LMSOEnumLanguages language, LMSOFilePaths Paths, List<LMSOTemplates> Templates, ValidationEvenHandler validationEvenHandler, object _AuxObj, List<string> _AuxTemplates, List<string> _AuxResources)
            : base(_Course, _sOfficeVersion, _sInstalledOfficeVersion, _ActionProtocol, ExamQuestions, app, language, Paths, Templates, validationEvenHandler, _AuxObj, _AuxTemplates, _AuxResources)
        {
            try
            {
                ppt.PresentationOpen += ppt_PresentationOpen;
                ppt.AfterNewPresentation += ppt_AfterNewPresentation;
                ppt.PresentationNewSlide += ppt_PresentationNewSlide;
                ppt.PresentationBeforeClose += ppt_PresentationBeforeClose;
                ppt.PresentationClose += ppt_PresentationClose;
                ppt.PresentationCloseFinal += ppt_PresentationCloseFinal;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSOPowerPoint: {0}", ex.Message));
            }
        }

        #endregion Constructor

        #region Validations

        /// <summary>
        /// Sets the presentation from iDocNumber (SetPresentation), then runs the three validation
        /// groups; each acts only on the validations it knows.
        /// </summary>
        public override void LMSO_Validate(LMSOQuestions Question, LMSOValidation v)
        {
            base.LMSO_Validate(Question, v);
            v.bReviewing = true;

            CheckOpenedDocuments();
            SetPresentation(v);
            CheckDocumentMethods();
            LMSOPowerPoint1(Question, v);
            LMSOPowerPoint2(Question, v);
            LMSOPowerPoint2016(Question, v);
        }

        #endregion Validations
    }
}
