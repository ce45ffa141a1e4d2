using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

using LMSOEnums;

namespace LMSOffice.ExerciseStatus
{
    /// <summary>
    /// The saved state of an exercise: what the student has done (completed questions, current
    /// question, files, remaining time) and what the Office application had recorded (windows
    /// opened, hotkeys, validations, clipboard text and the fields of the application class).
    /// It travels as JSON: in a file of its own (SaveStatus) or, encrypted, as info.json inside the
    /// partial-progress zip. LMSOOfficeApp.LoadExerciseStatus and its overrides read it back.
    /// </summary>
    public partial class ExerciseInfo
    {
        public short[] CompletedQuestions { get; set; }
        public int CurrentQuestion { get; set; }
        public List<FileStatus> FilesInfo { get; set; }
        public TimeSpan? TimeLimit { get; set; }

        /// <summary>
        /// Folder where the partial-progress zip was unpacked; set after loading, not saved.
        /// </summary>
        [JsonIgnore]
        public string TmpDirectory { get; set; }

        public List<LMSOEnumWindows> WindowNamesOpenedList { get; set; }
        public List<LMSOHotKey> HotKeys { get; set; }
        public List<ValidationStatus> ValidationsInfo { get; set; }
        public string ClipboardText { get; set; }

        public WordStatus WordStatus { get; set; }
        public ExcelStatus ExcelStatus { get; set; }
        public AccessStatus AccessStatus { get; set; }

        /// <summary>
        /// Takes the state of the running application: the questions completed, the windows and
        /// hotkeys recorded, each validation's result and parameters, the clipboard text and the
        /// fields that the application class restores in its LoadExerciseStatus.
        /// </summary>
        public void SetMainProperties(OfficeApplications Application, LMSOOfficeApp OfficeApp, short[] _CompletedQuestions)
        {
            CompletedQuestions = _CompletedQuestions;
            WindowNamesOpenedList = new List<LMSOEnumWindows>(OfficeApp.WindowNamesOpenedList);
            HotKeys = new List<LMSOHotKey>(OfficeApp.InspectHotKeys.HotKeys);
            ValidationsInfo = OfficeApp.LMSO_ExamQuestions.SelectMany(q => q.Validations.Select(v => new ValidationStatus
            {
                idQuestion = q.idQuestion,
                iQuestionOrder = q.iOrder,
                idValidation = v.GetValidationId(),
                iValidationOrder = v.iOrder,
                bCorrect = v.bCorrect,
                Parameters = new Dictionary<string, string>(v.Parameters)
            })).ToList();
            ClipboardText = OfficeApp.ClipboardText;

            switch (Application)
            {
                case OfficeApplications.Word:
                    SetWordStatus(OfficeApp);
                    break;
                case OfficeApplications.Excel:
                    SetExcelStatus(OfficeApp);
                    break;
                case OfficeApplications.Access:
                    SetAccessStatus(OfficeApp);
                    break;
            }
        }

        // Each one is written beside its application class (ExerciseInfo.Word.cs, .Excel.cs,
        // .Access.cs), which joins the build with that class.
        partial void SetWordStatus(LMSOOfficeApp OfficeApp);
        partial void SetExcelStatus(LMSOOfficeApp OfficeApp);
        partial void SetAccessStatus(LMSOOfficeApp OfficeApp);

        public string GetStatus()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void SaveStatus(string sFilePath)
        {
            File.WriteAllText(sFilePath, GetStatus());
        }

        /// <summary>
        /// Puts the saved text back on the clipboard; nothing when none was saved.
        /// </summary>
        public void LoadClipboard()
        {
            if (!String.IsNullOrEmpty(ClipboardText))
            {
                System.Windows.Forms.Clipboard.SetText(ClipboardText);
            }
        }
    }
}
