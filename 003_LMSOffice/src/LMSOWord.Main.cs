using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using LMSOEnums;
using Microsoft.Office.Interop.Word;

namespace LMSOffice
{
    public partial class LMSOWord : LMSOOfficeApp
    {
        #region Constructor

        /// <summary>
        /// The base constructor starts Word. Its events are then tied to the handlers of this class;
        /// BuildingBlockInsert belongs to each document, so LMSOWord_RestoreDocument ties it when
        /// Word opens or creates one.
        /// </summary>
        public LMSOWord(OfficeVersionsApplication _Course, string _sOfficeVersion, string _sInstalledOfficeVersion, ActionTypeProtocol _ActionProtocol, List<LMSOQuestions> ExamQuestions, LMSOEnumOfficeApp app, LMSOEnumLanguages language, LMSOFilePaths Paths, List<LMSOTemplates> Templates, ValidationEvenHandler validationEvenHandler, object _AuxObj, List<string> _AuxTemplates, List<string> _AuxResources)
            : base(_Course, _sOfficeVersion, _sInstalledOfficeVersion, _ActionProtocol, ExamQuestions, app, language, Paths, Templates, validationEvenHandler, _AuxObj, _AuxTemplates, _AuxResources)
        {
            try
            {
                ImagesInserted = new List<string>();

                word.DocumentOpen += word_DocumentOpen;
                ((ApplicationEvents4_Event)word).NewDocument += word_NewDocument;
                word.DocumentBeforeClose += word_DocumentBeforeClose;
                word.DocumentBeforePrint += word_DocumentBeforePrint;
                word.WindowSelectionChange += word_WindowSelectionChange;
                word.WindowBeforeDoubleClick += word_WindowBeforeDoubleClick;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSOWord: {0}", ex.Message));
            }
        }

        #endregion Constructor

        #region Validations

        /// <summary>
        /// Picks the document from iDocNumber as Excel picks its workbook (none given: the first,
        /// zero: the active one, past the count: none), then runs both validation groups.
        /// </summary>
        public override void LMSO_Validate(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                base.LMSO_Validate(Question, v);
                v.bReviewing = true;

                CheckOpenedDocuments();
                if (v.iDocNumber == null && word.Documents.Count > 0)
                {
                    wordDoc = word.Documents[1];
                }
                else if (v.iDocNumber == 0 && word.Documents.Count > 0)
                {
                    wordDoc = word.ActiveDocument;
                }
                else if (v.iDocNumber <= word.Documents.Count && word.Documents.Count > 0)
                {
                    wordDoc = word.Documents[v.iDocNumber.Value];
                }
                else if (v.iDocNumber > word.Documents.Count && word.Documents.Count > 0)
                {
                    wordDoc = null;
                }

                LMSOWord_Validate4(Question, v);
                LMSOWord_Associate19(Question, v);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683)
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_Validate, COMException error: {0}", ex.Message));
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_Validate, Error: {0}", ex.Message));
            }
        }

        #endregion Validations

        /// <summary>
        /// As Excel and PowerPoint list theirs: each document in Word's order, saved first when its
        /// file exists; a hidden document with no file gets one in the projects folder.
        /// </summary>
        public override void GetOpenFiles(List<ExerciseStatus.FileStatus> files)
        {
            for (int i = 1; i <= word.Documents.Count; i++)
            {
                Document doc = word.Documents[i];
                bool isPdf = Path.GetExtension(doc.FullName).ToLower() == ".pdf";
                bool uiVisible = doc.ActiveWindow.Visible;
                bool fileExist = File.Exists(doc.FullName);

                if (fileExist && !isPdf)
                    doc.Save();

                if (!uiVisible && !File.Exists(doc.FullName))
                    doc.SaveAs2(Path.Combine(sMyProjectsFilesPath, Guid.NewGuid().ToString("N")));

                ExerciseStatus.FileStatus.AddFileInfo(this, files, i, doc.FullName, ExerciseStatus.FileStatus.CheckDirectoryBase(this, doc.FullName),
                                                      true, doc.Saved, uiVisible, fileExist);
            }
        }

        #region Initial actions

        /// <summary>
        /// Asks for macro access when the exam needs it (false: the application is restarting),
        /// then opens the templates marked to open.
        /// </summary>
        public override bool LMSO_PerformInitialActions(List<LMSOTemplates> Templates, bool openFiles)
        {
            try
            {
                base.LMSO_PerformInitialActions(Templates, openFiles);
                if (!CheckInitialConfiguration())
                    return false;

                if (openFiles)
                {
                    foreach (LMSOTemplates TemplateAux in Templates.Where(TemplateAux => TemplateAux.bAutoOpen))
                    {
                        word.Documents.Open(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, TemplateAux.sTemplate));
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683)
                    throw;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSO_PerformInitialActions: {0}", ex.Message));
            }
            return true;
        }

        /// <summary>
        /// Runs for each document that Word opens or creates: ties its building block event and
        /// gives it time to settle.
        /// </summary>
        private void LMSOWord_RestoreDocument(Document docAux)
        {
            try
            {
                docAux.BuildingBlockInsert += wordDoc_BuildingBlockInsert;
                Thread.Sleep(500);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683)
                    throw;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSOWord_RestoreDocument: {0}", ex.Message));
            }
        }

        #endregion Initial actions
    }
}
