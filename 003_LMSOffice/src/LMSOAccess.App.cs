/*
 * Drives a Microsoft Access instance through COM interop and UI Automation to set up, check and
 * close an exam task. Each lifecycle hook flattens the validations of every question in
 * LMSO_ExamQuestions and acts on those whose AccessValidation kind it knows. Before start, it
 * deletes leftover template and theme files from the user's AppData. After start, it copies
 * databases, sets Access options and opens tables, queries and forms. LMSO_Validate runs the
 * checks that set v.bCorrect, and LMSO_Close quits Access and kills its processes. All of these
 * share the access Application object, and a timer started by the constructor keeps dismissing one
 * Access error dialog for the whole session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Automation;
using System.Windows.Threading;
using IxroNo;
using LMSOEnums;
using LMSOHelpers;
using Microsoft.Office.Interop.Access;
using Microsoft.Office.Interop.Access.Dao;
using Microsoft.Win32;



namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp
    {
        #region Instancias

        /// <summary>
        /// Runs the checks in this part of the class for one validation. It only ever sets
        /// v.bCorrect to true, so a false value already in v is left as it is when a check fails or
        /// throws.
        /// </summary>
        private void LMSOAccess_Validate2(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                // Validation kinds not listed in this switch fall through without touching v.
                switch (v.AccessValidation)
                {
                    case LMSOAccessVal.SSAccDesNameDatabaseHasBeenPreserved:
                        {
                            // The match is a substring test, so a project named "Sales2024.accdb"
                            // passes for DatabaseName "Sales", and it is case-sensitive.
                            if (access.CurrentProject.Name.IndexOf(v.Parameters["DatabaseName"]) >= 0)
                                v.bCorrect = true;
                            break;
                        }


                    case LMSOAccessVal.SSOTGroupF1StyleHasBeenRemoved:
                        {
                            // Runs only when a database is open. It reads the value returned for
                            // the control named by Filter in the command bar named by FilterType
                            // and compares it with a fixed value.
                            if (access.CurrentDb() != null)
                            {
                                if (access.CommandBars[v.Parameters["FilterType"]].Controls[v.Parameters["Filter"]][Type.Missing] == 1048592)
                                    v.bCorrect = true;
                            }
                            break;
                        }

                    case LMSOAccessVal.SSOTCreationTabOptionGroupF1StyleHasBeenRemoved:
                        {
                            // The conditions give the chain of class names that is followed from
                            // the Access main window down to the ribbon's group filter button.
                            List<LMSOWindowElemntCondition> lstCond = new List<LMSOWindowElemntCondition>() { new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUINativeHWNDHost"),
                                             new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                             new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUINetUI"),
                                             new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIGroupFilterButton")};
                            AutomationElementCollection FoundElements = null;
                            string sOutputText = "";

                            // All three tests must pass. GetElementText fills sOutputText with the
                            // text of the Button found at the end of the chain, which must equal
                            // NavigationPTitle exactly, and the open project's name must contain
                            // DBName.
                            if (LMSOWindowElements.GetElementText((IntPtr)access.hWndAccessApp(), null, lstCond, ControlType.Button, ref sOutputText, ref FoundElements)
                                && sOutputText == v.Parameters["NavigationPTitle"]
                                && access.CurrentProject.Name.IndexOf(v.Parameters["DBName"]) >= 0)
                                v.bCorrect = true;
                            break;
                        }

                }
            }
            catch (COMException ex)
            {
                // The COM error codes listed here are dropped silently and leave v unchanged. Any
                // other COM error is reported to the validation event handler as a
                // ValidationError.
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683 && ex.ErrorCode != -2146825023 && ex.ErrorCode != -2146825240 &&
                    ex.ErrorCode != -2146825821 && ex.ErrorCode != -2146825826 && ex.ErrorCode != -2146825827 && ex.ErrorCode != -2146825821 &&
                    ex.ErrorCode != -2146825018)
                {
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_Validate, COMException error: {0}", ex.Message));
                }
            }
            catch (Exception ex)
            {
                // Non-COM failures are always reported, and the validation keeps its current
                // result.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_Validate, Error: {0}", ex.Message));
            }
        }



        public Dictionary<string, int> NameControls = new Dictionary<string, int>();
        public Dictionary<string, string> BtnCaption = new Dictionary<string, string>();
        public Dictionary<string, int> ReduceContr = new Dictionary<string, int>();

        #endregion

        #region Constructor


        /// <summary>
        /// Passes every argument to the base class, then starts the dialog-watching timer and
        /// switches off the hot key inspection timer. Any failure is rethrown as a plain Exception
        /// that carries only the original message.
        /// </summary>
        public LMSOAccess(OfficeVersionsApplication _Course, string _sOfficeVersion, string _sInstalledOfficeVersion, ActionTypeProtocol _ActionProtocol, List<LMSOQuestions> ExamQuestions, LMSOEnumOfficeApp app, LMSOEnumLanguages language, LMSOFilePaths Paths, List<LMSOTemplates> Templates, ValidationEvenHandler validationEvenHandler, object _AuxObj, List<string> _AuxTemplates, List<string> _AuxResources)
            : base(_Course, _sOfficeVersion, _sInstalledOfficeVersion, _ActionProtocol, ExamQuestions, app, language, Paths, Templates, validationEvenHandler, _AuxObj, _AuxTemplates, _AuxResources)
        {
            try
            {
                CheckMessageWindows = new DispatcherTimer();
                CheckMessageWindows.Tick += new EventHandler(CheckMessageWindows_Tick);
                // A 1 ms interval makes the dialog check run almost continuously on the dispatcher
                // of the thread that builds this object.
                CheckMessageWindows.Interval = new TimeSpan(0, 0, 0, 0, 1);
                CheckMessageWindows.Start();

                // Stops the base class's hot key timer for the lifetime of this Access session.
                InspectHotKeys.ChangeTimerStatus(LMSOEnumTimerActions.Disable);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSOExcel: {0}", ex.Message));
            }
        }

        /// <summary>
        /// On each tick, looks for a dialog whose class is InspectWindows.sClassNameDialogs and
        /// whose title is "Microsoft Access". If that dialog shows the "could not use" message for
        /// the current project, it is confirmed by clicking its button. Every exception is
        /// swallowed, so a tick with no project open or a missing button leaves the timer running.
        /// </summary>
        private void CheckMessageWindows_Tick(object sender, EventArgs e)
        {
            try
            {
                IntPtr pWindow = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameDialogs, "Microsoft Access");
                if (pWindow.ToInt64() != 0)
                {
                    AutomationElement parent = AutomationElement.FromHandle(pWindow);
                    // Builds the exact message text to look for. For a project at C:\x\Sales.accdb
                    // the text is AccessCouldnotuse1 + "'C:\x\Sales.accdb'" + AccessCouldnotuse2,
                    // so the full path must match what Access prints.
                    string s = string.Format("{0}'{1}'{2}", autoText.AccessCouldnotuse1, access.CurrentProject.FullName, autoText.AccessCouldnotuse2);
                    if (parent.FindFirst(TreeScope.Children, new PropertyCondition(AutomationElement.NameProperty, s)) != null)
                    {
                        //Message => OK
                        AutomationElement Child = parent.FindFirst(TreeScope.Children, new PropertyCondition(AutomationElement.NameProperty, autoText.AccessBtnMSGCouldnotuse));
                        // The button is pressed by moving the real mouse cursor to its clickable
                        // point and sending a click, not through an automation pattern.
                        System.Windows.Point p = Child.GetClickablePoint();
                        System.Windows.Forms.Cursor.Position = new Point((int)p.X, (int)p.Y);
                        InspectWindows.DoClick();
                    }
                    else
                    {
                        // A dialog with any other text is left open, and the expected text is
                        // logged for diagnosis.
                        DebugMessage("Fallo Texto de Error: {0}", s);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts a measure in points to inches for English (72 points per inch) or to
        /// centimetres for Spanish (28.346457 points per cm). The result is rounded and formatted
        /// with NumberFormat. For example, 144 gives "2" in English and 5.08 in Spanish with
        /// DecimalsToRound 2. Any other language returns an empty string.
        /// </summary>
        public string ConvertUnists(float  Measure, int DecimalsToRound)
        {
            string  sConvertedSizeString="";

            switch (this.Language)
            {
                case LMSOEnumLanguages.English:
                    sConvertedSizeString = Math.Round((Measure * 1f / 72f),DecimalsToRound).ToString(this.NumberFormat);
                    break;
                case LMSOEnumLanguages.Spanish:
                    sConvertedSizeString = Math.Round((Measure * 1f / 28.346457f),DecimalsToRound).ToString(this.NumberFormat);
                    break;
            }

            return sConvertedSizeString;
        }


        #endregion

        #region Methods
        /// <summary>
        /// Runs only once, guarded by bApplicationClosed. It closes the base first, then the
        /// database and Access, optionally restores the Quick Access Toolbar file, and finally
        /// releases the COM objects. An error outside the inner recovery block is rethrown wrapped
        /// with the method name.
        /// </summary>
        public override void LMSO_Close(bool throwExceptionIfError)
        {
            try
            {
                if (!bApplicationClosed)
                {
                    base.LMSO_Close(throwExceptionIfError);

                    try
                    {
                        // An empty FullName means no project is open, so there is no database to
                        // close.
                        if (access.CurrentProject.FullName != "")
                            access.CurrentDb().Close();
                        // Setting UserControl to false hands control of the Access instance back
                        // to automation before the Quit call.
                        access.UserControl = false;


                        // SaveBeforeExit decides whether open objects are saved or discarded on
                        // quit.
                        if (this.SaveBeforeExit)
                        {
                            access.DoCmd.Quit(AcQuitOption.acQuitSaveAll);
                        }
                        else
                        {
                            access.DoCmd.Quit(AcQuitOption.acQuitSaveNone);
                        }

                        bApplicationClosed = true;
                        // After quitting, every process whose name starts with MSACCESS is killed,
                        // including any Access instance not started by this object.
                        foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcesses())
                        {
                            if (proc.ProcessName.StartsWith("MSACCESS"))
                            {
                                proc.Kill();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // If any step above throws, Access is quit without saving and the same
                        // process cleanup runs, so the flag is set on both paths.
                        access.Quit(AcQuitOption.acQuitSaveNone);
                        bApplicationClosed = true;
                        foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcesses())
                        {
                            if (proc.ProcessName.StartsWith("MSACCESS"))
                            {
                                proc.Kill();
                            }
                        }


                    }
                    if (this.bRestoreQuickAccessToolbar)
                    {

                        // The 3 second pause gives the killed Access processes time to stop before
                        // the toolbar customisation file is restored.
                        Thread.Sleep(3000);

                        // Access.officeUI in the user's local AppData holds the ribbon and Quick
                        // Access Toolbar customisations and is put back by
                        // LMSOSysTools.RestoreFile.
                        string sOriginalCustomUIFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Microsoft\Office\Access.officeUI");
                        LMSOSysTools.RestoreFile(sOriginalCustomUIFile);
                    }
                    // COM objects are released only after Access has quit and the file has been
                    // restored.
                    ReleaseComObjects();

                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSO_Close: {0}", ex.Message));
            }
        }

        /// <summary>
        /// After the base class positions the instruction pane, the Access main window is made
        /// visible and moved to the top-left corner with the size of the remaining area. Nothing is
        /// done when a ShowAccessNoQty1 validation asks for the window to stay hidden.
        /// </summary>
        public override void LMSO_SetSizeWindows(InstructionPanePositionMode PositionMode, System.Windows.Window win, bool bActivateWindow)
        {
            base.LMSO_SetSizeWindows(PositionMode, win, bActivateWindow);

            if (LMSO_ShowWindowApp())
            {
                double widthArea = 0;
                double heightArea = 0;
                // widthArea and heightArea start at zero and are filled in by GetSizeOfficeWindow
                // for the chosen pane position.
                LMSOSysTools.GetSizeOfficeWindow(PositionMode, win, ref widthArea, ref heightArea);


                if (access.Visible != true)
                {
                    access.Visible = true;
                }
                // Setting the Position
                LMSOManipulateWin.MoveSizeWindow((IntPtr)access.hWndAccessApp(), 0, 0, (int)widthArea, (int)heightArea, false);
            }
        }

        private bool CheckInitialConfiguration()
        {

            return true;
        }

        private void AccessVBOM()
        {
            try
            {
                Microsoft.Vbe.Interop.VBProject vbProject = this.wordDoc.VBProject;
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, ex.Message);
            }
        }

        /// <summary>
        /// Runs the base validation, marks the validation as being reviewed, and then runs the
        /// Access checks. LMSOAccess_Validate1 runs before LMSOAccess_Validate2 for the same v.
        /// </summary>
        public override void LMSO_Validate(LMSOQuestions Question, LMSOValidation v)
        {
            base.LMSO_Validate(Question, v);
            // bReviewing is set before any check runs, so it is true even when no check matches
            // this validation kind.
            v.bReviewing = true;

            CheckOpenedDocuments();
            CheckDocumentMethods();
            LMSOAccess_Validate1(Question, v);
            LMSOAccess_Validate2(Question, v);
        }

        public void CheckOpenedDocuments()
        {

        }

        public void CheckDocumentMethods()
        {

        }


        /// <summary>
        /// Prepares Access after it starts, using the flattened validation list. The steps run in
        /// this order: copying template databases, auto-opening templates, setting options, and
        /// opening tables, queries and forms. The method returns true unless the configuration
        /// check fails.
        /// </summary>
        public override bool LMSO_PerformInitialActions(List<LMSOTemplates> Templates, Boolean openFiles)
        {


            try
            {
                base.LMSO_PerformInitialActions(Templates, openFiles);

                if (!CheckInitialConfiguration())
                    return false;

                // SelectMany flattens the validations of all questions into one list, which every
                // step below filters by AccessValidation.
                List<LMSOValidation> lstChequeos = LMSO_ExamQuestions.SelectMany(Question => Question.Validations)
                .ToList();


                //AccessUseTemplates
                foreach (LMSOValidation Validation in lstChequeos.Where(Validation => Validation.AccessValidation == LMSOAccessVal.AccessUseTemplates).OrderBy(validation => validation.iNumberQuestion))
                {
                    // The source file sits in sTemplatesDirectoryName under the parent of
                    // sMyProjectsFilesPath and is copied into sMyProjectsFilesPath itself. CopyTo
                    // does not overwrite, so an existing copy makes it throw, and the general
                    // catch rethrows that error.
                    FileInfo file = new FileInfo(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, Validation.Parameters["DataBaseName"]));
                    file.CopyTo(Path.Combine(sMyProjectsFilesPath, file.Name));
                    //Preserve the Template to open the copy in the correct folder.
                    LMSOTemplates TemplateAux = Templates.FirstOrDefault(TemplateAux2 =>
                        TemplateAux2.sTemplate.Equals(Validation.Parameters["DataBaseName"], StringComparison.OrdinalIgnoreCase));

                    // Removing the matching entry from the caller's Templates list
                    // (case-insensitive name match) keeps the auto-open step below from opening
                    // the template-folder original instead of the copy.
                    if (TemplateAux != null)
                        Templates.Remove(TemplateAux);

                }


                //OpenDBAutomatically
                if (openFiles)
                {
                    foreach (LMSOTemplates TemplateAux in Templates.Where(TemplateAux => TemplateAux.bAutoOpen))
                    {
                        // Each auto-open template is opened exclusively (second argument true)
                        // with no password, from the templates folder rather than from the project
                        // folder.
                        access.OpenCurrentDatabase(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, TemplateAux.sTemplate), true, "");
                    }
                }

                //abreBaseDatosDefecto
                if (lstChequeos.FirstOrDefault(Validation => Validation.AccessValidation == LMSOAccessVal.AbreBaseDatosDefecto) != null)
                {
                    // Sets the default database folder to the user's Documents folder and the
                    // default text field size to 250.
                    access.SetOption("Default Database Directory", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    access.SetOption("Default Text Field Size", 250);
                }

                //SSDBOTTrackNameAutoCorrectInfoHasBeenChecked
                if (lstChequeos.FirstOrDefault(Validation => Validation.AccessValidation == LMSOAccessVal.SSDBOTTrackNameAutoCorrectInfoHasBeenChecked) != null)
                {
                    // Both Track Name AutoCorrect checks only require Access to be left under user
                    // control.
                    if (access.UserControl != true)
                    {
                        access.UserControl = true;
                    }
                }

                //SSDBOTTrackNameAutoCorrectInfoHasBeenUnchecked
                if (lstChequeos.FirstOrDefault(Validation => Validation.AccessValidation == LMSOAccessVal.SSDBOTTrackNameAutoCorrectInfoHasBeenUnchecked) != null)
                {
                    if (access.UserControl != true)
                    {
                        access.UserControl = true;
                    }
                }

                //SSDBOTShowOnlyTextInColumn
                if (lstChequeos.FirstOrDefault(Validation => Validation.AccessValidation == LMSOAccessVal.SSDBOTShowOnlyTextInColumn) != null)
                {
                    // Sets the text field size to 50. This step runs after the 250 set above, so
                    // it wins when both validation kinds are present.
                    access.SetOption("Default Database Directory", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    access.SetOption("Default Text Field Size", 50);
                    if (access.UserControl != true)
                    {
                        access.UserControl = true;
                    }
                }

                //SSOCTrackNameAutoCorrectInfoHasBeenUnchecked
                if (lstChequeos.FirstOrDefault(Validation => Validation.AccessValidation == LMSOAccessVal.SSOCTrackNameAutoCorrectInfoHasBeenUnchecked) != null)
                {
                    // Turns the Track Name AutoCorrect option off so that the task starts from the
                    // unchecked state.
                    access.SetOption("Track name AutoCorrect info", false);
                }



                //OpenAccessTable
                foreach (LMSOValidation Validation in lstChequeos.Where(Validation => Validation.AccessValidation == LMSOAccessVal.OpenAccessTable || Validation.AccessValidation == LMSOAccessVal.TablaAbrirAccess).OrderBy(validation => validation.iNumberQuestion))
                {
                    // Tables are opened for editing in datasheet view even if they are already
                    // open. Both the English and the Spanish validation names trigger this step.
                    access.DoCmd.OpenTable(Validation.Parameters["TableName"], AcView.acViewNormal, AcOpenDataMode.acEdit);
                }

                //OpenAccessQuery
                foreach (LMSOValidation Validation in lstChequeos.Where(Validation => Validation.AccessValidation == LMSOAccessVal.OpenAccessQuery || Validation.AccessValidation == LMSOAccessVal.ConsultaAbrirAccess).OrderBy(validation => validation.iNumberQuestion))
                {
                    // A query is opened in design view only when it is not already loaded.
                    if (!access.CurrentData.AllQueries[Validation.Parameters["QueryName"]].IsLoaded)
                        access.DoCmd.OpenQuery(Validation.Parameters["QueryName"], AcView.acViewDesign, AcOpenDataMode.acEdit);
                }

                //OpenAccessForm
                foreach (LMSOValidation Validation in lstChequeos.Where(Validation => Validation.AccessValidation == LMSOAccessVal.OpenAccessForm).OrderBy(validation => validation.iNumberQuestion))
                {
                    // A form is opened in layout view, in a normal window, only when it is not
                    // already loaded.
                    if (!access.CurrentProject.AllForms[Validation.Parameters["FormName"]].IsLoaded)
                        access.DoCmd.OpenForm(Validation.Parameters["FormName"], AcFormView.acLayout, Type.Missing, Type.Missing, AcFormOpenDataMode.acFormPropertySettings, AcWindowMode.acWindowNormal, Type.Missing);
                }


                //SSDBOTHideTextInColumn
                if (idExam == 1673 || idExam == 1674 || idExam == 1677)
                {
                    // For these exam ids the text field size is forced to 50 after every other
                    // option step.
                    access.SetOption("Default Text Field Size", 50);
                }

            }
            catch (COMException ex)
            {
                // The two listed COM error codes are swallowed and skip the remaining steps, and
                // the method still returns true. Other COM errors are rethrown unchanged, and
                // other exceptions are wrapped with the method name.
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683)
                    throw;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on LMSO_PerformInitialActions: {0}", ex.Message));
            }
            finally
            {
                // Runs on every exit path, including rethrows, so bCloseAllDocuments is always
                // false afterwards.
                bCloseAllDocuments = false;
            }
            return true;
        }

        /// <summary>
        /// Before Access starts, deletes template (.accft, .accdt) and theme (.thmx) files named by
        /// the validations from the user's roaming AppData. This way a task that asks the user to
        /// save such a file starts without an old copy. Each kind checks the Plantillas folder
        /// first and looks in Templates only when nothing is found there, so at most one of the two
        /// copies is deleted per name.
        /// </summary>
        public override void LMSO_PerformInitialActionsBeforeStartApp(List<LMSOTemplates> Templates)
        {
            base.LMSO_PerformInitialActionsBeforeStartApp(Templates);

            List<LMSOValidation> lstChequeos = LMSO_ExamQuestions.SelectMany(Question => Question.Validations)
                .ToList();

            string FileName = "";
            string Folder = "";
            LMSOValidation Validation = null;

            //Borra los ficheros de plantilla en carpeta
            if (lstChequeos.FirstOrDefault(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSFNameOfFirstArgumentInRunMethodShouldBeCorrectAccess) != null)
            {
                // Only the first validation of this kind is used, even if several questions carry
                // it.
                Validation = lstChequeos.Where(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSFNameOfFirstArgumentInRunMethodShouldBeCorrectAccess).First();

                FileName = Validation.Parameters["Name"];
                // Folder holds the full path of the file, not a directory.
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Access", FileName + ".accft");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                }
                else
                {
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Templates\Access", FileName + ".accft");
                    if (File.Exists(Folder))
                        File.Delete(Folder);
                }
            }

            if (lstChequeos.FirstOrDefault(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSNameOftheTemplateCorrect) != null)
            {
                Validation = lstChequeos.Where(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSNameOftheTemplateCorrect).First();

                FileName = Validation.Parameters["Name"];
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Access", FileName + ".accdt");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                }
                else
                {
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Templates\Access", FileName + ".accdt");
                    if (File.Exists(Folder))
                        File.Delete(Folder);
                }
            }

            if (lstChequeos.FirstOrDefault(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSTheFileNameOfTheThemeShouldBe) != null)
            {
                Validation = lstChequeos.Where(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSTheFileNameOfTheThemeShouldBe).First();

                FileName = Validation.Parameters["NameTheme"];
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Document Themes", FileName + ".thmx");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                }
                else
                {
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Templates\Document Themes", FileName + ".thmx");
                    if (File.Exists(Folder))
                        File.Delete(Folder);
                }
            }

            // Unlike the single-check kinds above, every validation of this kind is processed, in
            // question order.
            foreach (LMSOValidation ValidationTemplate in lstChequeos.Where(Validation2 => Validation2.AccessValidation == LMSOAccessVal.SSDBOTUseAspecificTemplate).OrderBy(validation => validation.iNumberQuestion))
            {
                FileName = ValidationTemplate.Parameters["TemplateName"];
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Access", FileName + ".accdt");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                }
                else
                {
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Templates\Access", FileName + ".accdt");
                    if (File.Exists(Folder))
                        File.Delete(Folder);
                }
            }

            foreach (LMSOValidation ValidationTemplate in lstChequeos.Where(Validation2 => Validation2.AccessValidation == LMSOAccessVal.TemplateNameCorrect).OrderBy(validation => validation.iNumberQuestion))
            {
                // This kind reads its file name from the TemplateN parameter instead of
                // TemplateName.
                FileName = ValidationTemplate.Parameters["TemplateN"];
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Access", FileName + ".accdt");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                }
                else
                {
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Templates\Access", FileName + ".accdt");
                    if (File.Exists(Folder))
                        File.Delete(Folder);
                }
            }

            if (lstChequeos.FirstOrDefault(Validation2 => Validation2.AccessValidation == LMSOAccessVal.WordDOTTheFileNameOfTheThemeShouldBe) != null)
            {
                Validation = lstChequeos.Where(Validation2 => Validation2.AccessValidation == LMSOAccessVal.WordDOTTheFileNameOfTheThemeShouldBe).First();

                FileName = Validation.Parameters["NameTheme"];
                // This kind checks the Templates folder before Plantillas.
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Templates\Document Themes", FileName + ".thmx");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                    // Deleting from Templates ends the method here, so a copy in Plantillas is
                    // kept.
                    return;
                }
                Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Plantillas\Document Themes", FileName + ".thmx");
                if (File.Exists(Folder))
                {
                    File.Delete(Folder);
                }
            }
        }




        public override void LMSO_WindowsNameInspectorTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                // The base handler is called with null sender and event arguments. Failures are
                // reported as a ValidationError instead of escaping the timer tick.
                base.LMSO_WindowsNameInspectorTimer_Tick(null, null);

            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_WindowsNameInspectorTimer_Tick (excel): {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns true unless some question has a ShowAccessNoQty1 validation. If reading the list
        /// fails, the error is reported and the default true is returned.
        /// </summary>
        public Boolean LMSO_ShowWindowApp()
        {
            var bShowWindowApp = true;
            try
            {
                bShowWindowApp = LMSO_ExamQuestions.SelectMany(Question => Question.Validations)
                    .FirstOrDefault(Validation => Validation.AccessValidation == LMSOAccessVal.ShowAccessNoQty1) == null;

            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on LMSO_ShowWindowApp (power point): {0}", ex.Message));
            }
            return bShowWindowApp;
        }

        /// <summary>
        /// Lets the base class handle the item and always reports false to the caller.
        /// </summary>
        public override Boolean LMSO_OpenItem(string sFilePath)
        {
            base.LMSO_OpenItem(sFilePath);
            return false;
        }



        /// <summary>
        /// Opens the named database exclusively from the templates folder and hides the Access
        /// window. Success is signalled by an empty string, and failure by the exception's message.
        /// </summary>
        public override string CreativeLoadFileToValidate(string sFile)
        {
            string s = string.Empty;
            try
            {
                access.OpenCurrentDatabase(Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, sFile), true, "");
                access.Visible = false;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return s;

        }


        /// <summary>
        /// Reports whether any running msaccess process is busy according to
        /// LMSOfficeModalCheckerV2. The result is false when no such process exists or when an
        /// outer error is reported.
        /// </summary>
        public override bool AppIsBusy()
        {
            bool bSalida = false;
            try
            {
                System.Diagnostics.Process[] myprocess = System.Diagnostics.Process.GetProcessesByName("msaccess");

                foreach (System.Diagnostics.Process aProcess in myprocess)
                {
                    try
                    {
                        // Each process is checked by its main window handle and id. An exception
                        // from one process is ignored, and bSalida keeps its previous value.
                        bSalida = LMSOfficeModalCheckerV2.AppIsBusy(aProcess.MainWindowHandle, aProcess.Id);
                    }
                    catch (Exception)
                    {
                        //Para no procesar las que no sean accesibles.
                    }
                    // The loop stops at the first busy process, so one busy instance is enough for
                    // a true result.
                    if (bSalida) break;
                }

            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ValidationError, string.Format("Failed on AppIsBusy (Word): {0}", ex.Message));
            }
            return bSalida;
        }






        #endregion
    }
}
