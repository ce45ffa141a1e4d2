/*
 * Supplies static helpers for a tool that automates Office applications: localized dialog titles
 * keyed by LMSOEnumWindows, late-bound reads of document and Word dialog properties, undo lists
 * taken from command bars, per-user registry clean-up, lookups of installed executables, version
 * and bitness, and mappings of OfficeVersionsApplication to folders, version strings, the previous
 * release and the application family. Most members stand alone; GetUtilsPath calls GetBitnessType,
 * which calls GetInstalledOfficeVersion, and FixPathIfNotExists recurses through GetOfficeVersion
 * and GetOfficeAppEquivalentVersion. ValSetLastExec and ValCanExec share the "LastExecuted" entry
 * of a caller's dictionary, which must exist before ValCanExec reads it. The only shared state is
 * AllowedVersionsToFixPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Collections;
using System.IO.Compression;
using System.Windows.Media;
using System.Windows.Input;
using LMSOffice;
using System.Globalization;
#region Namespace Base
using WinConditions = System.Windows.Automation.Condition;
using WinControlType = System.Windows.Automation.ControlType;
using WinProperty = System.Windows.Automation.AutomationProperty;
using WinScope = System.Windows.Automation.TreeScope;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using LMSOEnums;
using Microsoft.VisualBasic;
using Microsoft.Vbe.Interop;

#endregion

namespace LMSOffice
{
    /// <summary>
    /// Static and non-generic, which is what allows AllIndexesOf to be declared as a string
    /// extension method; no instance exists, and nothing keeps state between calls except the
    /// public array below.
    /// </summary>
    public static class LMSOSysTools
    {
		/// <summary>
		/// Office version strings for which FixPathIfNotExists may fall back to the previous
		/// release's folder. "15.0" is not listed, which also keeps FixPathIfNotExists from passing
		/// an earliest-release value to GetOfficeAppEquivalentVersion, where that method throws.
		/// The array is public and writable, so a change made by any caller affects every later
		/// call.
		/// </summary>
		public static string[] AllowedVersionsToFixPath = new string[] { "16.0", "17.0" };
		

        /// <summary>
        /// ColorTranslator.FromWin32 reads the integer as a Windows COLORREF, with red in the low
        /// byte, then green, then blue. Each channel is written as two uppercase hex digits.
        /// Example: 255 (0x0000FF) gives "#FF0000", and 16711680 (0xFF0000) gives "#0000FF".
        /// </summary>
        public static string ColorRGBToHex(int RGB)
        {
            System.Drawing.Color color = ColorTranslator.FromWin32(RGB);
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Builds a fresh dictionary from window identifiers to title text in the chosen interface
        /// language. Each language case adds its own set of keys, so a key can exist in one
        /// language and be absent in another (Font is set only for EN; DataValidation only for ES
        /// and VT), and a plain indexer lookup then throws KeyNotFoundException, which TryGetValue
        /// avoids. Dictionary.Add throws on a repeated key, so adding one identifier twice in a
        /// case makes the whole call fail, while equal titles under different keys are allowed.
        /// </summary>
        public static Dictionary<LMSOEnumWindows, string> GetWindowNamesList(LMSOEnumLanguages Language)
        {
            Dictionary<LMSOEnumWindows, string> dict = new Dictionary<LMSOEnumWindows, string>();

            // There is no default branch: a language other than EN, ES or VT returns an empty
            // dictionary rather than falling back to English, unlike GetStarterFilesFolderAppPath,
            // which falls back to the English folder.
            switch (Language)
            {
                case LMSOEnumLanguages.EN:
                    dict.Add(LMSOEnumWindows.ReplaceDialog, "Find and Replace");
                    dict.Add(LMSOEnumWindows.Caption, "Caption");
                    dict.Add(LMSOEnumWindows.ConvertText, "Convert Text to Table");
                    dict.Add(LMSOEnumWindows.DateTime, "Date and Time");
                    dict.Add(LMSOEnumWindows.SortText, "Sort");
                    dict.Add(LMSOEnumWindows.Footnote, "Footnote and Endnote");
                    dict.Add(LMSOEnumWindows.Symbol, "Symbol");
                    dict.Add(LMSOEnumWindows.AutoCorrect, "AutoCorrect");
                    dict.Add(LMSOEnumWindows.Navigation, "Navigation");
                    dict.Add(LMSOEnumWindows.Font, "Find Font");
                    dict.Add(LMSOEnumWindows.ReplaceFont, "Replace Font");
                    dict.Add(LMSOEnumWindows.InsertPicture, "Insert Picture");
                    dict.Add(LMSOEnumWindows.CompatibilityCheckerSave, "Microsoft Word Compatibility Checker");
                    dict.Add(LMSOEnumWindows.InsertFile, "Insert File");
                    dict.Add(LMSOEnumWindows.TableProperties, "Table Properties");
                    dict.Add(LMSOEnumWindows.Formula, "Formula");
                    dict.Add(LMSOEnumWindows.ConvertTable, "Convert Table To Text");
                    dict.Add(LMSOEnumWindows.TypeTextHere, "Type your text here");
                    dict.Add(LMSOEnumWindows.Paragraph, "Paragraph");
                    dict.Add(LMSOEnumWindows.Numbering, "Caption Numbering");
                    dict.Add(LMSOEnumWindows.TableOfFigures, "Table of Figures");
                    dict.Add(LMSOEnumWindows.PlaceHolderName, "Placeholder Name");
                    dict.Add(LMSOEnumWindows.CreateSource, "Create Source");
                    dict.Add(LMSOEnumWindows.EditName, "Edit Name");
                    dict.Add(LMSOEnumWindows.WordOptions, "Word Options");
                    dict.Add(LMSOEnumWindows.PrintedWatermark, "Printed Watermark");
                    dict.Add(LMSOEnumWindows.TableOptions, "Table Options");
                    dict.Add(LMSOEnumWindows.CreateNewBuilding, "Create New Building Block");
                    dict.Add(LMSOEnumWindows.DocumentBuildingBlocks, "Building Blocks Organizer");
                    dict.Add(LMSOEnumWindows.ModifyBuildingBlock, "Modify Building Block");
                    dict.Add(LMSOEnumWindows.Macro, "Record Macro");
                    dict.Add(LMSOEnumWindows.FunctionArguments, "Function Arguments");
                    dict.Add(LMSOEnumWindows.CreatePivotTable, "Create PivotTable");
                    // ReplaceDialogExcel holds a different title from ReplaceDialog: "Replace"
                    // here against "Find and Replace" above, so the two keys cannot be merged
                    // without changing one of the texts.
                    dict.Add(LMSOEnumWindows.ReplaceDialogExcel, "Replace");
                    dict.Add(LMSOEnumWindows.InsertSlicers, "Insert Slicers");
                    dict.Add(LMSOEnumWindows.Grouping, "Grouping");
                    dict.Add(LMSOEnumWindows.ErrorChecking, "Error Checking");
                    dict.Add(LMSOEnumWindows.FieldSettings, "Field Settings");
                    dict.Add(LMSOEnumWindows.InsertCalculatedField, "Insert Calculated Field");
                    dict.Add(LMSOEnumWindows.Measure, "Measure");
                    dict.Add(LMSOEnumWindows.SlideSize, "Slide Size");
                    dict.Add(LMSOEnumWindows.CompatibilityCheckerSavePPT, "Microsoft PowerPoint Compatibility Checker");
                    dict.Add(LMSOEnumWindows.WelcomeToPowerPointProperties, "Welcome to PowerPoint Properties");
                    dict.Add(LMSOEnumWindows.CreateNewThemeFonts, "Create New Theme Fonts");
                    dict.Add(LMSOEnumWindows.CreateNewThemeColors, "Create New Theme Colors");
                    dict.Add(LMSOEnumWindows.CustomizeKeyboard, "Customize Keyboard");
                    dict.Add(LMSOEnumWindows.MicrosoftVBA, "Microsoft Visual Basic for Applications");
                    dict.Add(LMSOEnumWindows.CreateNewStyle, "Create New Style from Formatting");
                    dict.Add(LMSOEnumWindows.ModifyStyle, "Modify Style");
                    // Several keys share one title: BrowseAndReplaceSlides and
                    // NewSlidesFromOutline both hold "Choose Slides", and ErrorChecking and
                    // ErrorChecking2 both hold "Error Checking". A reverse lookup from a title to
                    // a single key is therefore ambiguous for these.
                    dict.Add(LMSOEnumWindows.BrowseAndRelace, "Browse");
                    dict.Add(LMSOEnumWindows.BrowseAndReplaceSlides, "Choose Slides");
                    dict.Add(LMSOEnumWindows.BrowseAndReplaceFile, "Choose Content");
                    dict.Add(LMSOEnumWindows.NewSlidesFromOutline, "Choose Slides");
                    dict.Add(LMSOEnumWindows.InsertPptOutline, "Insert Outline");
                    dict.Add(LMSOEnumWindows.CompatibilityCheckerSaveSheet, "Microsoft Excel - Compatibility Checker");
                    dict.Add(LMSOEnumWindows.CalculatedField, "Calculated Field");
                    dict.Add(LMSOEnumWindows.ManageRelationships, "Manage Relationships");
                    dict.Add(LMSOEnumWindows.CreateRelationship, "Create Relationship");
                    dict.Add(LMSOEnumWindows.NewTemplateFromDatabase, "Create New Template from This Database");
                    dict.Add(LMSOEnumWindows.HeaderAndFooter, "Header and Footer");
                    dict.Add(LMSOEnumWindows.SelectDataSource, "Select Data Source");
                    dict.Add(LMSOEnumWindows.EditSerie, "Edit Series");
                    dict.Add(LMSOEnumWindows.MoveOrCopy, "Move or Copy");
                    dict.Add(LMSOEnumWindows.Unhide, "Unhide");
                    dict.Add(LMSOEnumWindows.ChartType, "Change Chart Type");
                    dict.Add(LMSOEnumWindows.CreateTable, "Create Table");
                    dict.Add(LMSOEnumWindows.InsertChart, "Insert Chart");
                    dict.Add(LMSOEnumWindows.SaveChartTemplate, "Save Chart Template");
                    dict.Add(LMSOEnumWindows.MoveChart, "Move Chart");
                    dict.Add(LMSOEnumWindows.Style, "Style");
                    // Every character is part of the stored value, including the four trailing
                    // dots here and the trailing colons of PageSetupStringDialog and
                    // SelectWhoseCertificateYouWouldLikeToSendToOthers; string equality against
                    // these values is character-exact.
                    dict.Add(LMSOEnumWindows.WIT, "Preparing template....");
                    dict.Add(LMSOEnumWindows.AddFieldToTable, "Create New Data Type from Fields");
                    dict.Add(LMSOEnumWindows.DlgGetExternalData, "Get External Data - Access Database");
                    dict.Add(LMSOEnumWindows.DlgFileOpenAccess, "File Open");
                    dict.Add(LMSOEnumWindows.DlgGetExternalDataExcel, "Get External Data - Excel Spreadsheet");
                    dict.Add(LMSOEnumWindows.UnhideColumnsAccess, "Unhide Columns");
                    dict.Add(LMSOEnumWindows.EnterFieldProperties, "Enter Field Properties");
                    dict.Add(LMSOEnumWindows.ConditionalFmt, "Conditional Formatting Rules Manager");
                    dict.Add(LMSOEnumWindows.ExcelOptions, "Excel Options");
                    dict.Add(LMSOEnumWindows.ErrorChecking2, "Error Checking");
                    dict.Add(LMSOEnumWindows.Columns, "Columns");
                    dict.Add(LMSOEnumWindows.FormatCells, "Format Cells");
                    dict.Add(LMSOEnumWindows.EvaluateFormula, "Evaluate Formula");
                    dict.Add(LMSOEnumWindows.DlgPrint, "Print");
                    dict.Add(LMSOEnumWindows.DlgPageSetup, "Page Setup");
                    dict.Add(LMSOEnumWindows.DlgShowTable, "Show Table");
                    dict.Add(LMSOEnumWindows.AdvancedFilter, "Advanced Filter");
                    dict.Add(LMSOEnumWindows.CustomFilter, "Custom Filter");
                    dict.Add(LMSOEnumWindows.SimpleQueryWizard, "Simple Query Wizard");
                    dict.Add(LMSOEnumWindows.ShareWorkbook, "Share Workbook");
                    dict.Add(LMSOEnumWindows.ResolveConflicts, "Resolve Conflicts");
                    dict.Add(LMSOEnumWindows.HighlightChanges, "Highlight Changes");
                    dict.Add(LMSOEnumWindows.SelectFilesToMerge, "Select Files to Merge Into Current Workbook");
                    dict.Add(LMSOEnumWindows.ZoomAccess, "Zoom");
                    dict.Add(LMSOEnumWindows.AFont, "Font");
                    dict.Add(LMSOEnumWindows.ChooseSmartArtGraphic, "Choose a SmartArt Graphic");
                    dict.Add(LMSOEnumWindows.AddTrendline, "Add Trendline");
                    dict.Add(LMSOEnumWindows.ArrangeWindows, "Arrange Windows");
                    dict.Add(LMSOEnumWindows.ExpressionBuilder, "Expression Builder");
                    dict.Add(LMSOEnumWindows.EnterParameterValue, "Enter Parameter Value");
                    dict.Add(LMSOEnumWindows.WPasteTableAs, "Paste Table As");
                    dict.Add(LMSOEnumWindows.ReadyAccess, "Edit Relationships");
                    dict.Add(LMSOEnumWindows.CrosstabQueryWizard, "Crosstab Query Wizard");
                    dict.Add(LMSOEnumWindows.NavigationOptions, "Navigation Options");
                    dict.Add(LMSOEnumWindows.PageSetupStringDialog, "Page Setup - Rows to repeat at top:");
                    dict.Add(LMSOEnumWindows.Between, "Between");
                    dict.Add(LMSOEnumWindows.GreaterThan, "Greater Than");
                    dict.Add(LMSOEnumWindows.EditFormattingRule, "Edit Formatting Rule");
                    dict.Add(LMSOEnumWindows.NewFormattingRule, "New Formatting Rule");
                    // A key names the window's role in the program and need not resemble its
                    // title: ImportTextFile holds "Microsoft Excel", SaveAsPPT holds "Macro" and
                    // ReadyAccess holds "Edit Relationships".
                    dict.Add(LMSOEnumWindows.ImportTextFile, "Microsoft Excel");
                    dict.Add(LMSOEnumWindows.ImportDataTableName, "Import Text File");
                    dict.Add(LMSOEnumWindows.ImportData, "Import Data");
                    dict.Add(LMSOEnumWindows.TextImport1, "Text Import Wizard - Step 1 of 3");
                    dict.Add(LMSOEnumWindows.TextImport2, "Text Import Wizard - Step 2 of 3");
                    dict.Add(LMSOEnumWindows.TextImport3, "Text Import Wizard - Step 3 of 3");
                    dict.Add(LMSOEnumWindows.WorkbookSettingsLogin, "Sign in");
                    dict.Add(LMSOEnumWindows.SaveAsPPT, "Macro");
                    dict.Add(LMSOEnumWindows.PPTMacroOptions, "Macro Options");
                    dict.Add(LMSOEnumWindows.DefineNewBullet, "Define New Bullet");
                    dict.Add(LMSOEnumWindows.ODefineNewBulletLast, "Contact");
                    dict.Add(LMSOEnumWindows.Printing, "Printing");
                    dict.Add(LMSOEnumWindows.ODefineNewChartDos, "Charts");
                    dict.Add(LMSOEnumWindows.OutlookRuleWizard2, "Find Style");
                    dict.Add(LMSOEnumWindows.SelectWhoseCertificateYouWouldLikeToSendToOthers, "Select Names:");
                    dict.Add(LMSOEnumWindows.SaveAllTheAttachments, "Save All Attachments");
                    dict.Add(LMSOEnumWindows.OUTLOOK2, "Microsoft Outlook");
                    dict.Add(LMSOEnumWindows.MarkAsNotJunk, "Mark as Not Junk");
                    dict.Add(LMSOEnumWindows.EditQuickStep, "Edit Quick Step");
                    dict.Add(LMSOEnumWindows.OmsoCommandBarPopup, "Select Folder");
                    dict.Add(LMSOEnumWindows.ManageQuickSteps, "Manage Quick steps");
                    dict.Add(LMSOEnumWindows.ImportandExportWizard, "Import and Export Wizard");
                    dict.Add(LMSOEnumWindows.ImportaFile, "Import a File");
                    dict.Add(LMSOEnumWindows.ImportandExportProgress, "Import and Export Progress");
                    dict.Add(LMSOEnumWindows.ColorCategories, "Color Categories");
                    dict.Add(LMSOEnumWindows.AddNewCategory, "Add New Category");
                    dict.Add(LMSOEnumWindows.DuplicateContactDetected, "Duplicate Contact Detected");
                    dict.Add(LMSOEnumWindows.AddContactPicture, "Add Contact Picture");
                    dict.Add(LMSOEnumWindows.AddNewMember, "Add New Member");
                    dict.Add(LMSOEnumWindows.Success, "Success");
                    dict.Add(LMSOEnumWindows.AppointmentRecurrence, "Appointment Recurrence");
                    dict.Add(LMSOEnumWindows.SelectAttendeesAndResourcesContacts, "Select Attendees and Resources: Contacts");
                    dict.Add(LMSOEnumWindows.ConfirmDelete, "Confirm Delete");
                    dict.Add(LMSOEnumWindows.OOptions, "Outlook Options");
                    dict.Add(LMSOEnumWindows.ONewSearchFolder, "New Search Folder");
                    dict.Add(LMSOEnumWindows.Archive, "AutoArchive");
                    dict.Add(LMSOEnumWindows.MailboxCleanup, "Mailbox Cleanup");
                    dict.Add(LMSOEnumWindows.OArchive, "Archive");
                    dict.Add(LMSOEnumWindows.ManageQuickStepsPopup, "Manage Quick Steps");
                    dict.Add(LMSOEnumWindows.EditQuickStepPopup, "Edit Quick Step");
                    dict.Add(LMSOEnumWindows.Quickstep, "Quickstep");
                    dict.Add(LMSOEnumWindows.FirstTimeSetup, "First Time Setup");
                    dict.Add(LMSOEnumWindows.WTrustCenter, "Trust Center");
                    dict.Add(LMSOEnumWindows.ESplitCells, "Split Cells");
                    dict.Add(LMSOEnumWindows.EPasteSpecial, "Paste Special");
                    dict.Add(LMSOEnumWindows.EPowerPoint, "Microsoft PowerPoint");
                    dict.Add(LMSOEnumWindows.EPhotoAlbum, "Photo Album");
                    dict.Add(LMSOEnumWindows.ECompressPictures, "Compress Pictures");
                    dict.Add(LMSOEnumWindows.EInsertHyperlink, "Insert Hyperlink");
                    dict.Add(LMSOEnumWindows.ESetActionSettings, "Action Settings");
                    dict.Add(LMSOEnumWindows.EHyperlinkToSlide, "Hyperlink to Slide");
                    dict.Add(LMSOEnumWindows.EInsertAudio, "Insert Audio");
                    dict.Add(LMSOEnumWindows.EOptimizeMediaCompatibility, "Optimize Media Compatibility");
                    dict.Add(LMSOEnumWindows.ECompressMedia, "Compress Media");
                    dict.Add(LMSOEnumWindows.EFade, "Fade");
                    dict.Add(LMSOEnumWindows.ESplit, "Split");
                    dict.Add(LMSOEnumWindows.EHorizontalFigure8, "Horizontal Figure 8");
                    dict.Add(LMSOEnumWindows.EAppear, "Appear");
                    dict.Add(LMSOEnumWindows.EWipe, "Wipe");
                    dict.Add(LMSOEnumWindows.EMergeWithPresentation, "Choose File to Merge with Current Presentation");
                    dict.Add(LMSOEnumWindows.ESendToMicrosoftWord, "Send to Microsoft Word");
                    dict.Add(LMSOEnumWindows.EPowerPointOptions, "PowerPoint Options");
                    dict.Add(LMSOEnumWindows.ESetUpShow, "Set Up Show");
                    dict.Add(LMSOEnumWindows.ERecordSlideShow, "Record Slide Show");
                    dict.Add(LMSOEnumWindows.ECustomShows, "Custom Shows");
                    dict.Add(LMSOEnumWindows.EGeneralOptions, "General Options");
                    dict.Add(LMSOEnumWindows.EEncryptPresentationWindow, "Encrypt Document");
                    dict.Add(LMSOEnumWindows.EPackageForCD, "Package for CD");
                    dict.Add(LMSOEnumWindows.PublishingPage, "Publishing...");
                    dict.Add(LMSOEnumWindows.PublishWhatSlides, "Publish Slides");
                    dict.Add(LMSOEnumWindows.ProppresNew, "Blank Presentation Properties");
                    dict.Add(LMSOEnumWindows.BulletsAndNumbering, "Bullets and Numbering");
                    dict.Add(LMSOEnumWindows.GrowAndShrink, "Grow/Shrink");
                    dict.Add(LMSOEnumWindows.WCompareAndMerge, "Combine Documents");
                    dict.Add(LMSOEnumWindows.WSaveAs2, "Save As");
                    dict.Add(LMSOEnumWindows.WGeneralOptions, "General Options");
                    dict.Add(LMSOEnumWindows.WConfirmPasswordReadOnly, "Confirm Password");
                    dict.Add(LMSOEnumWindows.WConfirmPasswordAllAccess, "Start Enforcing Protection");
                    dict.Add(LMSOEnumWindows.WUnprotectPostedBy, "Password");
                    dict.Add(LMSOEnumWindows.WConfirmPasswordAllAccess2, "Unprotect Document");
                    dict.Add(LMSOEnumWindows.WDocumentInspector, "Document Inspector");
                    dict.Add(LMSOEnumWindows.WStyle, "Create New Style from Formatting");
                    dict.Add(LMSOEnumWindows.WCompareDocs, "Compare Documents");
                    dict.Add(LMSOEnumWindows.MicrosoftWord, "Microsoft Word");
                    dict.Add(LMSOEnumWindows.WDocumentFieldsDialog, "Field");
                    dict.Add(LMSOEnumWindows.SaveStyleSetWindow, "Save as a New Style Set");
                    dict.Add(LMSOEnumWindows.WTempAndAddIns, "Templates and Add-ins");
                    dict.Add(LMSOEnumWindows.WManageStyles, "Manage Styles");
                    dict.Add(LMSOEnumWindows.WOrganizateTemplatesDlg, "Organizer");
                    dict.Add(LMSOEnumWindows.WLabelOptions, "Label Options");
                    dict.Add(LMSOEnumWindows.WNewaddresslist, "New Address List");
                    dict.Add(LMSOEnumWindows.WCustomizeaddresslist, "Customize Address List");
                    dict.Add(LMSOEnumWindows.WCheckingandReportingErrors, "Checking and Reporting Errors");
                    dict.Add(LMSOEnumWindows.WQueryOptions, "Query Options");
                    dict.Add(LMSOEnumWindows.WMailMergeRecipients, "Mail Merge Recipients");
                    dict.Add(LMSOEnumWindows.WFilterandSort, "Filter and Sort");
                    dict.Add(LMSOEnumWindows.WLanguage, "Language");
                    dict.Add(LMSOEnumWindows.WTrackChangesOptions, "Tack Changes Options");
                    dict.Add(LMSOEnumWindows.AFormWizard, "Form Wizard");
                    dict.Add(LMSOEnumWindows.ASubFormWizard, "SubForm Wizard");
                    dict.Add(LMSOEnumWindows.AComboBoxWizard, "Combo Box Wizard");
                    dict.Add(LMSOEnumWindows.APasteSpecial, "Paste As");
                    dict.Add(LMSOEnumWindows.AImportObjectsWindows, "Import Objects");
                    dict.Add(LMSOEnumWindows.APasswordRequired, "Password Required");
                    dict.Add(LMSOEnumWindows.AUnsetDatabaseLogin, "Unset Database Password");
                    dict.Add(LMSOEnumWindows.GoalSeek, "Goal Seek");
                    dict.Add(LMSOEnumWindows.GoalSeekStatus, "Goal Seek Status");
                    dict.Add(LMSOEnumWindows.ScenarioManager, "Scenario Manager");
                    dict.Add(LMSOEnumWindows.NewName, "New Name");
                    dict.Add(LMSOEnumWindows.ScenarioSummary, "Scenario Summary");
                    dict.Add(LMSOEnumWindows.AddWatch, "Add Watch");
                    dict.Add(LMSOEnumWindows.Series, "Series");
                    dict.Add(LMSOEnumWindows.EditLinks, "Edit Links");
                    dict.Add(LMSOEnumWindows.Consolidate, "Consolidate");
                    dict.Add(LMSOEnumWindows.OpenExcel, "Open");
                    dict.Add(LMSOEnumWindows.PowerPivotForExcel, "Power Pivot for Excel");
                    dict.Add(LMSOEnumWindows.WorkbookConnections, "Workbook Connections");
                    dict.Add(LMSOEnumWindows.FormatControl, "Format Control");
                    dict.Add(LMSOEnumWindows.NewNames, "Create Names from Selection");
                    dict.Add(LMSOEnumWindows.NameManager, "Name Manager"); 
                    dict.Add(LMSOEnumWindows.Goto, "Go To");
                    dict.Add(LMSOEnumWindows.RemoveDuplicates, "Remove Duplicates");
                    dict.Add(LMSOEnumWindows.Subtotal, "Subtotal");
                    dict.Add(LMSOEnumWindows.MergeStyles, "Merge Styles");
                    dict.Add(LMSOEnumWindows.ProtectSheet, "Protect Sheet");
                    dict.Add(LMSOEnumWindows.UnlockRange, "Unlock Range");
                    dict.Add(LMSOEnumWindows.ProtectStructureAndWin, "Protect Structure and Windows");
                    dict.Add(LMSOEnumWindows.UnprotectWorkbook, "Unprotect Workbook");
                    dict.Add(LMSOEnumWindows.EInsertPicture, "Insert");
                    dict.Add(LMSOEnumWindows.SetNumberingValue, "Set Numbering Value"); 
                    dict.Add(LMSOEnumWindows.ABackUpRestore, "Access Options");
                    dict.Add(LMSOEnumWindows.PowerPointAnimationPane, "Custom Animation");
                    break;

                // Spanish titles. The key set is not the EN one: ES adds DataValidation and
                // ChangeLinks, and has no entry for, for example, Font, OutlookRuleWizard2,
                // ONewSearchFolder, OArchive, WorkbookSettingsLogin or WTrackChangesOptions, so
                // lookups of those keys fail when this language is chosen.
                case LMSOEnumLanguages.ES:
					dict.Add(LMSOEnumWindows.ReplaceDialog, "Buscar y reemplazar");
					dict.Add(LMSOEnumWindows.Caption, "Título");
					dict.Add(LMSOEnumWindows.ConvertText, "Convertir texto en tabla");
					dict.Add(LMSOEnumWindows.DateTime, "Fecha y hora");
					dict.Add(LMSOEnumWindows.SortText, "Ordenar");
					dict.Add(LMSOEnumWindows.Footnote, "Notas al pie y notas al final");
					dict.Add(LMSOEnumWindows.Symbol, "Símbolo");
					dict.Add(LMSOEnumWindows.AutoCorrect, "Autocorrección");
					dict.Add(LMSOEnumWindows.Navigation, "Navegación");	
					dict.Add(LMSOEnumWindows.ReplaceFont, "Buscar fuente");
					dict.Add(LMSOEnumWindows.InsertPicture, "Insertar imagen");
					dict.Add(LMSOEnumWindows.CompatibilityCheckerSave, "Comprobador de compatibilidad de Microsoft Word");
					dict.Add(LMSOEnumWindows.InsertFile, "Insertar archivo");
					dict.Add(LMSOEnumWindows.TableProperties, "Propiedades de tabla");
					dict.Add(LMSOEnumWindows.Formula, "Fórmula");
					dict.Add(LMSOEnumWindows.ConvertTable, "Convertir tabla en texto");
					dict.Add(LMSOEnumWindows.TypeTextHere, "Escribe tu texto aquí");
					dict.Add(LMSOEnumWindows.Paragraph, "Párrafo");
					dict.Add(LMSOEnumWindows.Numbering, "Numeración de títulos");
					dict.Add(LMSOEnumWindows.TableOfFigures, "Tabla de ilustraciones");
					dict.Add(LMSOEnumWindows.PlaceHolderName, "Nombre de marcador de posición");
					dict.Add(LMSOEnumWindows.CreateSource, "Crear fuente");
					dict.Add(LMSOEnumWindows.EditName, "Editar nombre");
					dict.Add(LMSOEnumWindows.WordOptions, "Opciones de Word");
					dict.Add(LMSOEnumWindows.PrintedWatermark, "Marca de agua impresa");
					dict.Add(LMSOEnumWindows.TableOptions, "Opciones de la tabla");
					dict.Add(LMSOEnumWindows.CreateNewBuilding, "Crear nuevo bloque de creación");
					dict.Add(LMSOEnumWindows.DocumentBuildingBlocks, "Organizador de bloques de creación");
					dict.Add(LMSOEnumWindows.ModifyBuildingBlock, "Modificar bloque de creación");
					dict.Add(LMSOEnumWindows.Macro, "Grabar macro");
					dict.Add(LMSOEnumWindows.Columns, "Columnas");
					dict.Add(LMSOEnumWindows.CustomizeKeyboard, "Personalizar teclado");
					dict.Add(LMSOEnumWindows.MicrosoftVBA, "Microsoft Visual Basic para Aplicaciones");
					dict.Add(LMSOEnumWindows.CreateNewStyle, "Crear nuevo estilo a partir del formato");
					dict.Add(LMSOEnumWindows.ModifyStyle, "Modificar estilo");
					dict.Add(LMSOEnumWindows.DataValidation, "Validación de datos");
					dict.Add(LMSOEnumWindows.Style, "Estilo");
					dict.Add(LMSOEnumWindows.ChooseSmartArtGraphic, "Elegir un gráfico SmartArt");
					dict.Add(LMSOEnumWindows.CompatibilityCheckerSaveSheet, "Microsoft Excel - Comprobador de compatibilidad");
					dict.Add(LMSOEnumWindows.Unhide, "Mostrar");
					dict.Add(LMSOEnumWindows.Between, "Entre");
					dict.Add(LMSOEnumWindows.GreaterThan, "Es mayor que");
					dict.Add(LMSOEnumWindows.EditFormattingRule, "Editar regla de formato");
					dict.Add(LMSOEnumWindows.NewFormattingRule, "Nueva regla de formato");
					dict.Add(LMSOEnumWindows.ArrangeWindows, "Organizar ventanas");
					dict.Add(LMSOEnumWindows.PageSetupStringDialog, "Configurar página - Repetir filas en extremo superior:");
					dict.Add(LMSOEnumWindows.DefineNewBullet, "Definir nueva viñeta");
					dict.Add(LMSOEnumWindows.Printing, "Imprimiendo");
					dict.Add(LMSOEnumWindows.SaveAllTheAttachments, "Guardar todos los datos adjuntos");
					dict.Add(LMSOEnumWindows.SelectWhoseCertificateYouWouldLikeToSendToOthers, "Seleccionar nombres:");
					dict.Add(LMSOEnumWindows.MoveOrCopy, "Mover o copiar");
					dict.Add(LMSOEnumWindows.ColorCategories, "Categorías de color");
					dict.Add(LMSOEnumWindows.AddNewCategory, "Agregar nueva categoría");
					dict.Add(LMSOEnumWindows.EditQuickStep, "Editar paso rápido");
					dict.Add(LMSOEnumWindows.OmsoCommandBarPopup, "Seleccionar carpeta");
					dict.Add(LMSOEnumWindows.ManageQuickSteps, "Administrar pasos rápidos");
					dict.Add(LMSOEnumWindows.OUTLOOK2, "Microsoft Outlook");
					dict.Add(LMSOEnumWindows.ImportandExportWizard, "Asistente para importar y exportar");
					dict.Add(LMSOEnumWindows.ImportaFile, "Importar un archivo");
					dict.Add(LMSOEnumWindows.ImportandExportProgress, "Progreso de importación y exportación");
					dict.Add(LMSOEnumWindows.DuplicateContactDetected, "Contacto duplicado detectado");
					dict.Add(LMSOEnumWindows.AddContactPicture, "Agregar imagen de contacto");
					dict.Add(LMSOEnumWindows.AddNewMember, "Agregar nuevo integrante");
					dict.Add(LMSOEnumWindows.MarkAsNotJunk, "Marcar como Deseado");
					dict.Add(LMSOEnumWindows.AppointmentRecurrence, "Repetir cita");
					dict.Add(LMSOEnumWindows.SelectAttendeesAndResourcesContacts, "Seleccionar los asistentes y los recursos: Contactos");
					dict.Add(LMSOEnumWindows.ConfirmDelete, "Confirmar eliminación");
					dict.Add(LMSOEnumWindows.OOptions, "Opciones de Outlook");
					dict.Add(LMSOEnumWindows.Success, "Éxito");
					dict.Add(LMSOEnumWindows.EditQuickStepPopup, "Editar paso rápido");
					dict.Add(LMSOEnumWindows.Quickstep, "");                
					dict.Add(LMSOEnumWindows.FirstTimeSetup, "Instalación por primera vez");
					dict.Add(LMSOEnumWindows.ManageQuickStepsPopup, "Administrar Pasos rápidos");
					dict.Add(LMSOEnumWindows.Archive, "Archivar");
					dict.Add(LMSOEnumWindows.MailboxCleanup, "Limpieza de buzón");
					dict.Add(LMSOEnumWindows.ReplaceDialogExcel, "Reemplazar");
					dict.Add(LMSOEnumWindows.SlideSize, "Tamaño de la diapositiva");
					dict.Add(LMSOEnumWindows.CompatibilityCheckerSavePPT, "Comprobador de compatibilidad de Microsoft PowerPoint");
					dict.Add(LMSOEnumWindows.WelcomeToPowerPointProperties, "Propiedades de Bienvenido a PowerPoint");
					dict.Add(LMSOEnumWindows.CreateNewThemeFonts, "Crear nuevas fuentes del tema");
					dict.Add(LMSOEnumWindows.CreateNewThemeColors, "Crear nuevos colores del tema");
					dict.Add(LMSOEnumWindows.BrowseAndRelace, "Examinar");
					dict.Add(LMSOEnumWindows.BrowseAndReplaceSlides, "Elegir Diapositivas");
					dict.Add(LMSOEnumWindows.BrowseAndReplaceFile, "Elegir Contenidos");
					dict.Add(LMSOEnumWindows.NewSlidesFromOutline, "Elegir Diapositivas");
					dict.Add(LMSOEnumWindows.InsertPptOutline, "Insertar esquema");
					dict.Add(LMSOEnumWindows.EPowerPoint, "Microsoft PowerPoint");
					dict.Add(LMSOEnumWindows.HeaderAndFooter, "Encabezado y pie de página");
					dict.Add(LMSOEnumWindows.EPasteSpecial, "Pegado especial");
					dict.Add(LMSOEnumWindows.ESplitCells, "Dividir celdas");
					dict.Add(LMSOEnumWindows.ECompressPictures, "Comprimir imágenes");
					dict.Add(LMSOEnumWindows.EInsertHyperlink, "Insertar hipervínculo");
					dict.Add(LMSOEnumWindows.ESetActionSettings, "Configuración de la acción");
					dict.Add(LMSOEnumWindows.EHyperlinkToSlide, "Hipervínculo a diapositiva");
					dict.Add(LMSOEnumWindows.EPhotoAlbum, "Álbum de fotografías");
					dict.Add(LMSOEnumWindows.EInsertAudio, "Insertar audio");
					dict.Add(LMSOEnumWindows.EOptimizeMediaCompatibility, "Optimizar la compatibilidad de medios");
					dict.Add(LMSOEnumWindows.ECompressMedia, "Comprimir medios");
					dict.Add(LMSOEnumWindows.EFade, "Desvanecer");
					dict.Add(LMSOEnumWindows.ESplit, "Dividir");
					dict.Add(LMSOEnumWindows.EHorizontalFigure8, "Figura 8 Horizontal");
					dict.Add(LMSOEnumWindows.EAppear, "Aparecer");
					dict.Add(LMSOEnumWindows.EWipe, "Barrido");
					dict.Add(LMSOEnumWindows.EMergeWithPresentation, "Elija un archivo para combinarlo con la presentación actual");
					dict.Add(LMSOEnumWindows.ESendToMicrosoftWord, "Enviar a Microsoft Word");
					dict.Add(LMSOEnumWindows.EPowerPointOptions, "Opciones de PowerPoint");
					dict.Add(LMSOEnumWindows.ESetUpShow, "Configurar presentación");
					dict.Add(LMSOEnumWindows.ERecordSlideShow, "Grabar presentación con diapositivas");
					dict.Add(LMSOEnumWindows.ECustomShows, "Presentaciones personalizadas");
					dict.Add(LMSOEnumWindows.EGeneralOptions, "Opciones generales");
					dict.Add(LMSOEnumWindows.EEncryptPresentationWindow, "Cifrar documento");
					dict.Add(LMSOEnumWindows.EPackageForCD, "Empaquetar para CD-ROM");
					dict.Add(LMSOEnumWindows.PublishingPage, "Publicación...");
					dict.Add(LMSOEnumWindows.PublishWhatSlides, "Publicar diapositivas");
					dict.Add(LMSOEnumWindows.ProppresNew, "Propiedades de Presentación en Blanco");
					dict.Add(LMSOEnumWindows.GrowAndShrink, "Aumentar y hundir");
					dict.Add(LMSOEnumWindows.BulletsAndNumbering, "Numeración y viñetas");
					dict.Add(LMSOEnumWindows.FunctionArguments, "Argumentos de función");
					dict.Add(LMSOEnumWindows.CreatePivotTable, "Crear tabla dinámica");
					dict.Add(LMSOEnumWindows.InsertSlicers, "Insertar segmentación de datos");
					dict.Add(LMSOEnumWindows.Grouping, "Agrupar");
					dict.Add(LMSOEnumWindows.ErrorChecking, "Comprobación de errores");
					dict.Add(LMSOEnumWindows.FieldSettings, "Configuración de campo");
					dict.Add(LMSOEnumWindows.InsertCalculatedField, "Insertar campo calculado");
					dict.Add(LMSOEnumWindows.Measure, "Medida ..... Pendiente");
					dict.Add(LMSOEnumWindows.CalculatedField, "Campo calculado");
					dict.Add(LMSOEnumWindows.ManageRelationships, "Administrar relaciones");
					dict.Add(LMSOEnumWindows.CreateRelationship, "Crear relación");
					dict.Add(LMSOEnumWindows.SelectDataSource, "Seleccionar origen de datos");
					dict.Add(LMSOEnumWindows.EditSerie, "Modificar serie");
					dict.Add(LMSOEnumWindows.ChartType, "Cambiar tipo de gráfico");
					dict.Add(LMSOEnumWindows.CreateTable, "Crear tabla");
					dict.Add(LMSOEnumWindows.SaveChartTemplate, "Guardar plantilla de gráficos");
					dict.Add(LMSOEnumWindows.InsertChart, "Insertar gráfico");
					dict.Add(LMSOEnumWindows.MoveChart, "Mover gráfico");
					dict.Add(LMSOEnumWindows.AddTrendline, "Agregar línea de tendencia");
					dict.Add(LMSOEnumWindows.ConditionalFmt, "Administrador de reglas de formato condicionales");
					dict.Add(LMSOEnumWindows.ExcelOptions, "Opciones de Excel");
					dict.Add(LMSOEnumWindows.ErrorChecking2, "Comprobación de errores");
					dict.Add(LMSOEnumWindows.EvaluateFormula, "Evaluar fórmula");
					dict.Add(LMSOEnumWindows.AdvancedFilter, "Filtro avanzado");
					dict.Add(LMSOEnumWindows.ShareWorkbook, "Compartir libro");
					dict.Add(LMSOEnumWindows.ResolveConflicts, "Resolución de conflictos");
					dict.Add(LMSOEnumWindows.HighlightChanges, "Resaltar cambios");
					dict.Add(LMSOEnumWindows.SelectFilesToMerge, "Seleccionar archivos para combinar en el libro actual");
					dict.Add(LMSOEnumWindows.FormatCells, "Formato de celdas");
					dict.Add(LMSOEnumWindows.GoalSeek, "Buscar objetivo");
					dict.Add(LMSOEnumWindows.GoalSeekStatus, "Estado de la búsqueda de objetivo");
					dict.Add(LMSOEnumWindows.ScenarioManager, "Administrador de escenarios");
					dict.Add(LMSOEnumWindows.NewName, "Nombre nuevo");
					dict.Add(LMSOEnumWindows.ScenarioSummary, "Resumen del escenario");
					dict.Add(LMSOEnumWindows.AddWatch, "Agregar inspección");
					dict.Add(LMSOEnumWindows.Series, "Series");
					dict.Add(LMSOEnumWindows.ChangeLinks, "Modificar vínculos");
					dict.Add(LMSOEnumWindows.EditLinks, "Editar vínculos");
					dict.Add(LMSOEnumWindows.Consolidate, "Consolidar");
					dict.Add(LMSOEnumWindows.OpenExcel, "Abrir");
					dict.Add(LMSOEnumWindows.PowerPivotForExcel, "Power Pivot para Excel");
					dict.Add(LMSOEnumWindows.WorkbookConnections, "Conexiones del libro");
                    dict.Add(LMSOEnumWindows.ODefineNewChartDos, "Gráficas");
					dict.Add(LMSOEnumWindows.NavigationOptions, "Opciones de navegación");
					dict.Add(LMSOEnumWindows.NewTemplateFromDatabase, "Crear una plantilla nueva desde la base de datos");
                    dict.Add(LMSOEnumWindows.WIT, "Preparando plantilla....");
					dict.Add(LMSOEnumWindows.AddFieldToTable, "Crear un tipo de datos nuevo desde los campos");
					dict.Add(LMSOEnumWindows.DlgGetExternalData, "Obtener datos externos: Base de datos de Access");
					dict.Add(LMSOEnumWindows.DlgFileOpenAccess, "Abrir archivo");
					dict.Add(LMSOEnumWindows.DlgGetExternalDataExcel, "Obtener datos externos: Hoja de cálculo de Excel");
					dict.Add(LMSOEnumWindows.UnhideColumnsAccess, "Mostrar columnas");
					dict.Add(LMSOEnumWindows.EnterFieldProperties, "Escriba las propiedades de campo");
					dict.Add(LMSOEnumWindows.DlgPrint, "Imprimir");
					dict.Add(LMSOEnumWindows.DlgPageSetup, "Configurar página");
					dict.Add(LMSOEnumWindows.DlgShowTable, "Mostrar tabla");
					dict.Add(LMSOEnumWindows.WPasteTableAs, "Pegar tabla como");
					dict.Add(LMSOEnumWindows.CustomFilter, "Filtro personalizado");
					dict.Add(LMSOEnumWindows.SimpleQueryWizard, "Asistente para consultas sencillas");
					dict.Add(LMSOEnumWindows.ZoomAccess, "Zoom");
					dict.Add(LMSOEnumWindows.AFont, "Fuente");
					dict.Add(LMSOEnumWindows.EnterParameterValue, "Introduzca el valor del parámetro");
					dict.Add(LMSOEnumWindows.ReadyAccess, "Modificar relaciones");
					dict.Add(LMSOEnumWindows.CrosstabQueryWizard, "Asistente para consultas de referencias cruzadas");
					dict.Add(LMSOEnumWindows.AFormWizard, "Asistente para formularios");
					dict.Add(LMSOEnumWindows.ASubFormWizard, "Asistente para subformularios");
					dict.Add(LMSOEnumWindows.AComboBoxWizard, "Asistente para cuadros combinados");
					dict.Add(LMSOEnumWindows.APasteSpecial, "Pegar como");
					dict.Add(LMSOEnumWindows.AImportObjectsWindows, "Importar objetos");
					dict.Add(LMSOEnumWindows.APasswordRequired, "Solicitud de contraseña");
					dict.Add(LMSOEnumWindows.AUnsetDatabaseLogin, "Anular la contraseña establecida para la base de datos");
					dict.Add(LMSOEnumWindows.WCompareAndMerge, "Combinar documentos");
					dict.Add(LMSOEnumWindows.WSaveAs2, "Guardar como");
					dict.Add(LMSOEnumWindows.WGeneralOptions, "Opciones generales");
					dict.Add(LMSOEnumWindows.WConfirmPasswordReadOnly, "Confirmar contraseña");
					dict.Add(LMSOEnumWindows.WConfirmPasswordAllAccess, "Comenzar a aplicar protección");
					dict.Add(LMSOEnumWindows.WUnprotectPostedBy, "Contraseña");
					dict.Add(LMSOEnumWindows.WConfirmPasswordAllAccess2, "Desproteger documento");
					dict.Add(LMSOEnumWindows.WDocumentInspector, "Inspector de documento");
					dict.Add(LMSOEnumWindows.WStyle, "Crear nuevo estilo a partir del formato");
					dict.Add(LMSOEnumWindows.ExpressionBuilder, "Generador de expresiones");
					dict.Add(LMSOEnumWindows.WCompareDocs, "Comparar documentos");
					dict.Add(LMSOEnumWindows.MicrosoftWord, "Microsoft Word");
					dict.Add(LMSOEnumWindows.WDocumentFieldsDialog, "Campo");
					dict.Add(LMSOEnumWindows.SaveStyleSetWindow, "Guardar como nuevo conjunto de estilos");
					dict.Add(LMSOEnumWindows.WTempAndAddIns, "Plantillas y complementos");
					dict.Add(LMSOEnumWindows.WManageStyles, "Administrar estilos");
					dict.Add(LMSOEnumWindows.WOrganizateTemplatesDlg, "Organizador");
					dict.Add(LMSOEnumWindows.WLabelOptions, "Opciones para etiquetas");
					dict.Add(LMSOEnumWindows.WNewaddresslist, "Nueva lista de direcciones");
					dict.Add(LMSOEnumWindows.WCustomizeaddresslist, "Personalizar lista de direcciones");
					dict.Add(LMSOEnumWindows.WCheckingandReportingErrors, "Revisar e informar de errores");
					dict.Add(LMSOEnumWindows.WQueryOptions, "Opciones de consulta");
					dict.Add(LMSOEnumWindows.WMailMergeRecipients, "Destinatarios de combinar correspondencia");
					dict.Add(LMSOEnumWindows.WFilterandSort, "Filtrar y ordenar");
					dict.Add(LMSOEnumWindows.WLanguage, "Idioma");
					dict.Add(LMSOEnumWindows.WTrustCenter, "Centro de confianza");
					dict.Add(LMSOEnumWindows.NewNames, "Crear nombres a partir de la selección");
					dict.Add(LMSOEnumWindows.NameManager, "Administrador de nombres");
					dict.Add(LMSOEnumWindows.Goto, "Ir a");
					dict.Add(LMSOEnumWindows.RemoveDuplicates, "Quitar duplicados");
					dict.Add(LMSOEnumWindows.Subtotal, "Subtotales");
					dict.Add(LMSOEnumWindows.MergeStyles, "Combinar estilos");
					dict.Add(LMSOEnumWindows.ProtectSheet, "Proteger hoja");
					dict.Add(LMSOEnumWindows.UnlockRange, "Desbloquear rango");
					dict.Add(LMSOEnumWindows.ProtectStructureAndWin, "Proteger estructura y ventanas");
					dict.Add(LMSOEnumWindows.UnprotectWorkbook, "Desproteger libro");
					dict.Add(LMSOEnumWindows.EInsertPicture, "Insertar");
					dict.Add(LMSOEnumWindows.ImportTextFile, "Microsoft Excel");
					dict.Add(LMSOEnumWindows.ImportDataTableName, "Importar archivo de texto");
					dict.Add(LMSOEnumWindows.ImportData, "Importar datos");
					dict.Add(LMSOEnumWindows.TextImport1, "Asistente para importar texto - paso 1 de 3");
					dict.Add(LMSOEnumWindows.TextImport2, "Asistente para importar texto - paso 2 de 3");
					dict.Add(LMSOEnumWindows.TextImport3, "Asistente para importar texto - paso 3 de 3");
					dict.Add(LMSOEnumWindows.SaveAsPPT, "Macro");
					dict.Add(LMSOEnumWindows.PPTMacroOptions, "Opciones de la macro");
					dict.Add(LMSOEnumWindows.FormatControl, "Formato de control");
   					dict.Add(LMSOEnumWindows.SetNumberingValue, "Establecer el valor de numeración");
					dict.Add(LMSOEnumWindows.ABackUpRestore, "Opciones de Access");
					dict.Add(LMSOEnumWindows.PowerPointAnimationPane, "Personalizar animación");
                    break;
                    
                // Vietnamese titles, the language whose starter files GetStarterFilesFolderAppPath
                // places under "Vietnamese". Some values keep the English text, for example
                // Navigation, TypeTextHere, DataValidation, ConfirmDelete and ReplaceDialogExcel,
                // so for those keys this language yields the same string as EN.
                case LMSOEnumLanguages.VT:   
                    dict.Add(LMSOEnumWindows.ReplaceDialog, "Tìm và Thay thế");
                    dict.Add(LMSOEnumWindows.Caption, "Chú thích");
                    dict.Add(LMSOEnumWindows.ConvertText, "Chuyển đổi Văn bản thành Bảng");
                    dict.Add(LMSOEnumWindows.DateTime, "Ngày và Giờ");
                    dict.Add(LMSOEnumWindows.SortText, "Sắp xếp");
                    dict.Add(LMSOEnumWindows.Footnote, "Cước chú và Chú thích cuối");
                    dict.Add(LMSOEnumWindows.Symbol, "Ký hiệu");
                    dict.Add(LMSOEnumWindows.AutoCorrect, "Tự Sửa");
                    dict.Add(LMSOEnumWindows.Navigation, "Navigation");
                    dict.Add(LMSOEnumWindows.ReplaceFont, "Tìm Phông");
                    dict.Add(LMSOEnumWindows.InsertPicture, "Chèn Ảnh");
                    dict.Add(LMSOEnumWindows.CompatibilityCheckerSave, "Bộ kiểm tra Tương thích của Microsoft Word");
                    dict.Add(LMSOEnumWindows.InsertFile, "Chèn Tệp");
                    dict.Add(LMSOEnumWindows.TableProperties, "Thuộc tính của bảng");
                    dict.Add(LMSOEnumWindows.Formula, "Công thức");
                    dict.Add(LMSOEnumWindows.ConvertTable, "Chuyển Bảng thành Văn bản");
                    dict.Add(LMSOEnumWindows.TypeTextHere, "Type your text here");
                    dict.Add(LMSOEnumWindows.Paragraph, "Đoạn Văn");
                    dict.Add(LMSOEnumWindows.Numbering, "Đánh số Chú thích");
                    dict.Add(LMSOEnumWindows.TableOfFigures, "Bảng Hình minh họa");
                    dict.Add(LMSOEnumWindows.PlaceHolderName, "Tên Chỗ dành sẵn");
                    dict.Add(LMSOEnumWindows.CreateSource, "Tạo Nguồn");
                    dict.Add(LMSOEnumWindows.EditName, "Chỉnh sửa Tên");
                    dict.Add(LMSOEnumWindows.WordOptions, "Tùy chọn Word");
                    dict.Add(LMSOEnumWindows.PrintedWatermark, "Hình nền mờ được In");
                    dict.Add(LMSOEnumWindows.TableOptions, "Tùy chọn Bảng");
                    dict.Add(LMSOEnumWindows.CreateNewBuilding, "Tạo Khối Dựng Mới");
                    dict.Add(LMSOEnumWindows.DocumentBuildingBlocks, "Bộ tổ chức Khối Dựng");
                    dict.Add(LMSOEnumWindows.ModifyBuildingBlock, "Sửa đổi Khối Dựng");
                    dict.Add(LMSOEnumWindows.Macro, "Ghi Macro");
                    dict.Add(LMSOEnumWindows.Columns, "Cột");
                    dict.Add(LMSOEnumWindows.CustomizeKeyboard, "Tùy chỉnh Bàn phím");
                    dict.Add(LMSOEnumWindows.MicrosoftVBA, "Microsoft Visual Basic cho các ứng dụng");
                    dict.Add(LMSOEnumWindows.CreateNewStyle, "Crear nuevo estilo một partir del formato");
                    dict.Add(LMSOEnumWindows.ModifyStyle, "Sửa đổi phong cách");
                    dict.Add(LMSOEnumWindows.DataValidation, "Data Validation");
                    dict.Add(LMSOEnumWindows.Style, "Kiểu");
                    dict.Add(LMSOEnumWindows.ChooseSmartArtGraphic, "Chọn một Đồ họa SmartArt");
                    dict.Add(LMSOEnumWindows.CompatibilityCheckerSaveSheet, "Microsoft Excel - Trình kiểm tra Tương thích");
                    dict.Add(LMSOEnumWindows.Unhide, "Bỏ Ẩn");
                    dict.Add(LMSOEnumWindows.Between, "Giữa");
                    dict.Add(LMSOEnumWindows.GreaterThan, "Lớn hơn");
                    dict.Add(LMSOEnumWindows.EditFormattingRule, "Sửa Quy tắc Định dạng");
                    dict.Add(LMSOEnumWindows.NewFormattingRule, "Quy tắc Định dạng Mới");
                    dict.Add(LMSOEnumWindows.ArrangeWindows, "Sắp xếp Cửa sổ");
                    dict.Add(LMSOEnumWindows.PageSetupStringDialog, "Thiết lập Trang - Các hàng lặp lại ở đỉnh:");
                    dict.Add(LMSOEnumWindows.DefineNewBullet, "Define New Bullet");
                    dict.Add(LMSOEnumWindows.Printing, "In");
                    dict.Add(LMSOEnumWindows.SaveAllTheAttachments, "Save All the Attachments");
                    dict.Add(LMSOEnumWindows.SelectWhoseCertificateYouWouldLikeToSendToOthers, "Chọn Tên:");
                    dict.Add(LMSOEnumWindows.MoveOrCopy, "Di chuyển hoặc Sao chép");
                    dict.Add(LMSOEnumWindows.ColorCategories, "Thể loại Màu");
                    dict.Add(LMSOEnumWindows.AddNewCategory, "Thêm một thể loại mới");
                    dict.Add(LMSOEnumWindows.EditQuickStep, "Sửa Bước Nhanh");
                    dict.Add(LMSOEnumWindows.OmsoCommandBarPopup, "Chọn Thư mục");
                    dict.Add(LMSOEnumWindows.ManageQuickSteps, "");
                    dict.Add(LMSOEnumWindows.OUTLOOK2, "Microsoft Outlook");
                    dict.Add(LMSOEnumWindows.ImportandExportWizard, "Trình hướng dẫn Nhập và Xuất");
                    dict.Add(LMSOEnumWindows.ImportaFile, "Nhập Tệp");
                    dict.Add(LMSOEnumWindows.ImportandExportProgress, "Quá trinh Nhâp và Xuat");
                    dict.Add(LMSOEnumWindows.DuplicateContactDetected, "Phát hiện thấy Liên hệ Trùng lặp");
                    dict.Add(LMSOEnumWindows.AddContactPicture, "Thêm Ảnh của Liên hệ");
                    dict.Add(LMSOEnumWindows.AddNewMember, "Thêm Thành viên Mới");
                    dict.Add(LMSOEnumWindows.MarkAsNotJunk, "Đánh dấu như Không phải thư rác");
                    dict.Add(LMSOEnumWindows.AppointmentRecurrence, "Cuộc hẹn Định kỳ");
                    dict.Add(LMSOEnumWindows.SelectAttendeesAndResourcesContacts, "Chọn Người dự và Tài nguyên: Liên hệ");
                    dict.Add(LMSOEnumWindows.ConfirmDelete, "Confirm Delete");
                    dict.Add(LMSOEnumWindows.OOptions, "Tùy chọn cho Outlook");
                    dict.Add(LMSOEnumWindows.Success, "Thành công");
                    dict.Add(LMSOEnumWindows.EditQuickStepPopup, "Sửa Bước Nhanh");
                    dict.Add(LMSOEnumWindows.Quickstep, "");
                    dict.Add(LMSOEnumWindows.FirstTimeSetup, "Thiết lập Lần Đầu");
                    dict.Add(LMSOEnumWindows.ManageQuickStepsPopup, "Quản lý Bước Nhanh");
                    dict.Add(LMSOEnumWindows.Archive, "Tự Lưu trữ");
                    dict.Add(LMSOEnumWindows.MailboxCleanup, "Làm sạch Hộp thư");
                    dict.Add(LMSOEnumWindows.ReplaceDialogExcel, "Replace");
                    dict.Add(LMSOEnumWindows.SlideSize, "Cỡ Bản chiếu");                    
                    dict.Add(LMSOEnumWindows.CompatibilityCheckerSavePPT, "Bộ kiểm tra Tính tương thích của Microsoft PowerPoint");
                    dict.Add(LMSOEnumWindows.WelcomeToPowerPointProperties, "Welcome to PowerPoint Properties");
                    dict.Add(LMSOEnumWindows.CreateNewThemeFonts, "Tạo Phông Chủ đề Mới");
                    dict.Add(LMSOEnumWindows.CreateNewThemeColors, "Tạo Màu Chủ đề Mới");
                    dict.Add(LMSOEnumWindows.BrowseAndRelace, "Duyệt");
                    dict.Add(LMSOEnumWindows.BrowseAndReplaceSlides, "Elegir Diaposeitivas");
                    dict.Add(LMSOEnumWindows.BrowseAndReplaceFile, "Chọn Slide");
                    dict.Add(LMSOEnumWindows.InsertPptOutline, "Chèn Dàn bài");
                    dict.Add(LMSOEnumWindows.EPowerPoint, "Microsoft PowerPoint");
                    dict.Add(LMSOEnumWindows.HeaderAndFooter, "Đầu trang và Chân trang");
                    dict.Add(LMSOEnumWindows.EPasteSpecial, "Dán Đặc biệt");
                    dict.Add(LMSOEnumWindows.ESplitCells, "Tách Ô");
                    dict.Add(LMSOEnumWindows.ECompressPictures, "Nén Ảnh");
                    dict.Add(LMSOEnumWindows.EInsertHyperlink, "Chèn Siêu kết nối");
                    dict.Add(LMSOEnumWindows.ESetActionSettings, "Thiết đặt Hành động");
                    dict.Add(LMSOEnumWindows.EHyperlinkToSlide, "Siêu kết nối đến Bản chiếu");
                    dict.Add(LMSOEnumWindows.EPhotoAlbum, "An-bum ảnh");
                    dict.Add(LMSOEnumWindows.EInsertAudio, "Chèn Âm thanh");
                    dict.Add(LMSOEnumWindows.EOptimizeMediaCompatibility, "Tối ưu hóa Tính tương thích Phương tiện");
                    dict.Add(LMSOEnumWindows.ECompressMedia, "Nén Phương tiện");
                    dict.Add(LMSOEnumWindows.EFade, "Mờ dần");
                    dict.Add(LMSOEnumWindows.ESplit, "Khép lại");
                    dict.Add(LMSOEnumWindows.EHorizontalFigure8, "Hình 8 Ngang");
                    dict.Add(LMSOEnumWindows.EAppear, "Xuất hiện");
                    dict.Add(LMSOEnumWindows.EWipe, "Quét");
                    dict.Add(LMSOEnumWindows.EMergeWithPresentation, "Chọn Tệp để Phối với Bản trình bày Hiện tại");
                    dict.Add(LMSOEnumWindows.ESendToMicrosoftWord, "Send to Microsoft Word");
                    dict.Add(LMSOEnumWindows.EPowerPointOptions, "Tùy chọn PowerPoint");
                    dict.Add(LMSOEnumWindows.ESetUpShow, "Thiết lập Chiếu hình");
                    dict.Add(LMSOEnumWindows.ERecordSlideShow, "Ghi Chiếu hình");
                    dict.Add(LMSOEnumWindows.ECustomShows, "Chiếu Tùy chỉnh");
                    dict.Add(LMSOEnumWindows.EGeneralOptions, "Tùy chỉnh Chung");
                    dict.Add(LMSOEnumWindows.EEncryptPresentationWindow, "Mật mã hóa Tài liệu");
                    dict.Add(LMSOEnumWindows.EPackageForCD, "Đóng gói cho CD");
                    dict.Add(LMSOEnumWindows.PublishingPage, "Publishing...");
                    dict.Add(LMSOEnumWindows.PublishWhatSlides, "Phát hành Bản chiếu");
                    dict.Add(LMSOEnumWindows.ProppresNew, "Blank Presentation Properties");
                    dict.Add(LMSOEnumWindows.GrowAndShrink, "Phình ra/Thu lại");
                    dict.Add(LMSOEnumWindows.BulletsAndNumbering, "Dấu đầu dòng và Đánh số");
                    dict.Add(LMSOEnumWindows.FunctionArguments, "Tham đối Hàm");
                    dict.Add(LMSOEnumWindows.CreatePivotTable, "Tạo PivotTable");
                    dict.Add(LMSOEnumWindows.InsertSlicers, "Chèn Slicer");
                    dict.Add(LMSOEnumWindows.Grouping, "Nhóm");
                    dict.Add(LMSOEnumWindows.ErrorChecking, "Kiểm tra lỗi");
                    dict.Add(LMSOEnumWindows.FieldSettings, "Thiết đặt Trường");
                    dict.Add(LMSOEnumWindows.InsertCalculatedField, "Chèn Trường Tính toán");
                    dict.Add(LMSOEnumWindows.Measure, "Medida ..... Pendiente");
                    dict.Add(LMSOEnumWindows.CalculatedField, "Trường tính");
                    dict.Add(LMSOEnumWindows.ManageRelationships, "Quản lý Quan hệ");
                    dict.Add(LMSOEnumWindows.CreateRelationship, "Tạo Quan Hệ");
                    dict.Add(LMSOEnumWindows.SelectDataSource, "Chọn Nguồn Dữ liệu");
                    dict.Add(LMSOEnumWindows.EditSerie, "Sửa Chuỗi");
                    dict.Add(LMSOEnumWindows.ChartType, "Thay đổi Loại Biểu đồ");
                    dict.Add(LMSOEnumWindows.CreateTable, "Tạo Bảng");
                    dict.Add(LMSOEnumWindows.SaveChartTemplate, "Lưu Mẫu Biểu đồ");
                    dict.Add(LMSOEnumWindows.InsertChart, "Chèn Biểu đồ");
                    dict.Add(LMSOEnumWindows.MoveChart, "Di chuyển Biểu đồ");
                    dict.Add(LMSOEnumWindows.AddTrendline, "Thêm Đường xu hướng");
                    dict.Add(LMSOEnumWindows.ConditionalFmt, "Trình quản lý Quy tắc Định dạng có Điều kiện");
                    dict.Add(LMSOEnumWindows.ExcelOptions, "Tùy chọn Excel");
                    dict.Add(LMSOEnumWindows.ErrorChecking2, "Kiểm tra Lỗi");
                    dict.Add(LMSOEnumWindows.EvaluateFormula, "Đánh giá Công thức");
                    dict.Add(LMSOEnumWindows.AdvancedFilter, "Lọc Nâng cao");
                    dict.Add(LMSOEnumWindows.ShareWorkbook, "Chia sẻ Sổ làm việc");
                    dict.Add(LMSOEnumWindows.ResolveConflicts, "Giải quyết Xung đột");
                    dict.Add(LMSOEnumWindows.HighlightChanges, "Tô sáng Thay đổi");
                    dict.Add(LMSOEnumWindows.SelectFilesToMerge, "Chọn các tệp để trộn vào sổ làm việc hiện thời");
                    dict.Add(LMSOEnumWindows.FormatCells, "Định dạng Ô");
                    dict.Add(LMSOEnumWindows.GoalSeek, "Tìm Mục tiêu");
                    dict.Add(LMSOEnumWindows.GoalSeekStatus, "Trạng thái Tìm Đích");
                    dict.Add(LMSOEnumWindows.ScenarioManager, "Trình quản lý Kịch bản");
                    dict.Add(LMSOEnumWindows.NewName, "Tên Mới");
                    dict.Add(LMSOEnumWindows.ScenarioSummary, "Tóm tắt Kịch bản");
                    dict.Add(LMSOEnumWindows.AddWatch, "Thêm Quan sát");
                    dict.Add(LMSOEnumWindows.Series, "Chuỗi");
                    dict.Add(LMSOEnumWindows.EditLinks, "Sửa Nối kết");
                    dict.Add(LMSOEnumWindows.Consolidate, "Hợp nhất");
                    dict.Add(LMSOEnumWindows.OpenExcel, "Mở");
                    dict.Add(LMSOEnumWindows.PowerPivotForExcel, "Power Pivot dành cho Excel");
                    dict.Add(LMSOEnumWindows.WorkbookConnections, "Kết nối Sổ làm việc");
                    dict.Add(LMSOEnumWindows.ODefineNewChartDos, "Biểu đồ");
                    dict.Add(LMSOEnumWindows.NavigationOptions, "Tùy Chọn Dẫn Hướng");
                    dict.Add(LMSOEnumWindows.NewTemplateFromDatabase, "Tạo Mẫu Mới Từ Cơ Sở Dữ Liệu Này");
                    dict.Add(LMSOEnumWindows.WIT, "Đang chuẩn  bị  mẫu....");
                    dict.Add(LMSOEnumWindows.AddFieldToTable, "Tạo Kiểu Dữ Liệu Mới Từ Trường");
                    dict.Add(LMSOEnumWindows.DlgGetExternalData, "Lấy dữ liệu ngoài - Cơ sở dữ liệu Access");
                    dict.Add(LMSOEnumWindows.DlgFileOpenAccess, "Mở tệp");
                    dict.Add(LMSOEnumWindows.DlgGetExternalDataExcel, "Lấy dữ liệu ngoài - Bảng tính Excel");
                    dict.Add(LMSOEnumWindows.UnhideColumnsAccess, "Bỏ Giấu Cột");
                    dict.Add(LMSOEnumWindows.EnterFieldProperties, "Nhập thuộc tính trường");
                    dict.Add(LMSOEnumWindows.DlgPrint, "In");
                    dict.Add(LMSOEnumWindows.DlgPageSetup, "Thiết lập Trang");
                    dict.Add(LMSOEnumWindows.DlgShowTable, "Hiện Bảng");
                    dict.Add(LMSOEnumWindows.WPasteTableAs, "Dán Bảng Ở Dạng");
                    dict.Add(LMSOEnumWindows.CustomFilter, "Bộ lọc tùy chỉnh");
                    dict.Add(LMSOEnumWindows.SimpleQueryWizard, "Trình hướng dẫn Truy vấn Đơn giản");
                    dict.Add(LMSOEnumWindows.ZoomAccess, "Thu phóng");
                    dict.Add(LMSOEnumWindows.AFont, "Phông");
                    dict.Add(LMSOEnumWindows.EnterParameterValue, "Nhập Giá Trị Tham Số");
                    dict.Add(LMSOEnumWindows.ReadyAccess, "Sửa Quan Hệ");
                    dict.Add(LMSOEnumWindows.CrosstabQueryWizard, "Trình hướng dẫn Truy vấn Chéo");
                     dict.Add(LMSOEnumWindows.AFormWizard, "H.Dẫn Biểu Mẫu");
                    dict.Add(LMSOEnumWindows.ASubFormWizard, "Hướng Dẫn Báo Cáo Con");
                    dict.Add(LMSOEnumWindows.AComboBoxWizard, "Hướng Dẫn Hộp Tổ Hợp");
                    dict.Add(LMSOEnumWindows.APasteSpecial, "Dán thành");
                    dict.Add(LMSOEnumWindows.AImportObjectsWindows, "Nhập đối tượng");
                    dict.Add(LMSOEnumWindows.APasswordRequired, "Cần có Mật khẩu");
                    dict.Add(LMSOEnumWindows.AUnsetDatabaseLogin, "Bỏ đặt mật khẩu cơ sở dữ liệu");
                    dict.Add(LMSOEnumWindows.WCompareAndMerge, "Kết hợp Tài liệu");
                    dict.Add(LMSOEnumWindows.WSaveAs2, "Lưu Như");
                    dict.Add(LMSOEnumWindows.WGeneralOptions, "Tùy chỉnh Chung");
                    dict.Add(LMSOEnumWindows.WConfirmPasswordReadOnly, "Xác nhận Mật khẩu");
                    dict.Add(LMSOEnumWindows.WConfirmPasswordAllAccess, "Bắt đầu Áp dụng Bảo vệ");
                    dict.Add(LMSOEnumWindows.WUnprotectPostedBy, "Mật khẩu");
                    dict.Add(LMSOEnumWindows.WConfirmPasswordAllAccess2, "Bỏ bảo vệ Tài liệu");
                    dict.Add(LMSOEnumWindows.WDocumentInspector, "Trình kiểm tra Tài liệu");
                    dict.Add(LMSOEnumWindows.WStyle, "Tạo Kiểu Mới từ Định dạng");
                    dict.Add(LMSOEnumWindows.ExpressionBuilder, "Trình Tạo Biểu Thức");
                    dict.Add(LMSOEnumWindows.WCompareDocs, "So sánh Tài liệu");
                    dict.Add(LMSOEnumWindows.MicrosoftWord, "Microsoft Word");
                    dict.Add(LMSOEnumWindows.WDocumentFieldsDialog, "Trường");
                    dict.Add(LMSOEnumWindows.SaveStyleSetWindow, "Lưu thành bộ kiểu mới");
                    dict.Add(LMSOEnumWindows.WTempAndAddIns, "Mẫu và Bổ-trợ");
                    dict.Add(LMSOEnumWindows.WManageStyles, "Quản lý Kiểu");
                    dict.Add(LMSOEnumWindows.WOrganizateTemplatesDlg, "Người Tổ chức");
                    dict.Add(LMSOEnumWindows.WLabelOptions, "Tùy chọn Nhãn");
                    dict.Add(LMSOEnumWindows.WNewaddresslist, "Danh sách Địa chỉ Mới");
                    dict.Add(LMSOEnumWindows.WCustomizeaddresslist, "Tùy chỉnh Danh sách Địa chỉ");
                    dict.Add(LMSOEnumWindows.WCheckingandReportingErrors, "Kiểm tra và Báo cáo Lỗi");
                    dict.Add(LMSOEnumWindows.WQueryOptions, "Lọc và Sắp xếp");
                    dict.Add(LMSOEnumWindows.WMailMergeRecipients, "Người Nhận Thư Phối");
                    dict.Add(LMSOEnumWindows.WFilterandSort, "Lọc và Sắp xếp");
                    dict.Add(LMSOEnumWindows.WLanguage, "Ngôn ngữ");
                    dict.Add(LMSOEnumWindows.WTrustCenter, "Trung tâm Tin cậy");
                    dict.Add(LMSOEnumWindows.NewNames, "Tạo Tên từ Phần chọn");
                    dict.Add(LMSOEnumWindows.NameManager, "Trình quản lý Tên");
                    dict.Add(LMSOEnumWindows.Goto, "Đi tới");
                    dict.Add(LMSOEnumWindows.RemoveDuplicates, "Loại bỏ trùng lặp");
                    dict.Add(LMSOEnumWindows.Subtotal, "Tổng phụ");
                    dict.Add(LMSOEnumWindows.MergeStyles, "Kiểu Kết hợp");
                    dict.Add(LMSOEnumWindows.ProtectSheet, "Bảo vệ Trang tính");
                    dict.Add(LMSOEnumWindows.UnlockRange, "Bỏ khóa Phạm vi");
                    dict.Add(LMSOEnumWindows.ProtectStructureAndWin, "Bảo vệ Cấu trúc và Cửa sổ");
                    dict.Add(LMSOEnumWindows.UnprotectWorkbook, "Bỏ bảo vệ sổ làm việc");
                    dict.Add(LMSOEnumWindows.EInsertPicture, "Chèn");
                    dict.Add(LMSOEnumWindows.ImportTextFile, "Microsoft Excel");
                    dict.Add(LMSOEnumWindows.ImportDataTableName, " Nhập Tệp Văn bản");
                    dict.Add(LMSOEnumWindows.ImportData, "Nhập dữ liệu");
                    dict.Add(LMSOEnumWindows.TextImport1, "Trình hướng dẫn Nhập Văn bản - Bước 1 / 3");
                    dict.Add(LMSOEnumWindows.TextImport2, "Trình hướng dẫn Nhập Văn bản - Bước 2 / 3");
                    dict.Add(LMSOEnumWindows.TextImport3, "Trình hướng dẫn Nhập Văn bản - Bước 3 / 3");
                    dict.Add(LMSOEnumWindows.SaveAsPPT, "Macro");
                    dict.Add(LMSOEnumWindows.PPTMacroOptions, "Tùy chọn Macro");
                    dict.Add(LMSOEnumWindows.FormatControl, "Định dạng Điều khiển");
					dict.Add(LMSOEnumWindows.SetNumberingValue, "Đặt Giá trị Đánh số");
					dict.Add(LMSOEnumWindows.ABackUpRestore, "");
					dict.Add(LMSOEnumWindows.PowerPointAnimationPane, "Custom Animation");
					break;
            }
            // The dictionary is new on every call and belongs to the caller; changing it affects
            // no later call, and each call rebuilds the full set for its language, more than two
            // hundred entries for EN.
            return dict;
        }

        /// <summary>
        /// Normalizes a possibly null string: null becomes "" and anything else is trimmed of
        /// leading and trailing white space, so the result is never null. Example: "  Title \r\n"
        /// gives "Title".
        /// </summary>
        public static string GetString(string s)
        {
            if (s == null) return "";

            return s.Trim();
        }

        /// <summary>
        /// Reads one entry of an Office DocumentProperties collection by late binding, so it works
        /// on the raw COM object passed as object. Item(sProperty) is fetched by reflection, then
        /// its Value property; a non-null value is returned through ToString. Any failure, such as
        /// an unknown name, a null collection or a value that cannot be read, is swallowed and
        /// gives null, so null means either a missing property or one without a value.
        /// </summary>
        public static string GetDocumentProperty(object DocumentProperties, string sProperty)
        {
            string sVal = null;

            try {
                object oDocumentProperties = DocumentProperties;
                // Item is invoked as a property get with the property name as its only argument;
                // the member is resolved against the runtime type of the object passed in.
                object oDocumentPropertyItem = oDocumentProperties.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, oDocumentProperties, new object[] { sProperty });  // gets someproperty 
                Type typeDocumentPropertyItem = oDocumentPropertyItem.GetType();

                // Value is tested for null first because calling ToString on a null result would
                // throw; only a non-null value is turned into text.
                object propVal = typeDocumentPropertyItem.InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, oDocumentPropertyItem, new object[] {});  // gets someproperty

                if (propVal != null)
                    sVal = typeDocumentPropertyItem.InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, oDocumentPropertyItem, new object[] { }).ToString();
            }
            catch (Exception) {

            }

            return sVal;
        }

        /// <summary>
        /// Same late-bound approach as GetDocumentProperty, but the collection's "Name" member is
        /// invoked with sProperty as its argument and Value is read from what that returns. A null
        /// Value makes ToString throw inside the try, so here a property that exists without a
        /// value also yields null, as does any other failure.
        /// </summary>
        public static string GetCustomDocumentProperty(object DocumentProperties, string sProperty)
        {
            string sVal = null;

            try {
                object oDocumentProperties = DocumentProperties;
                object oDocumentPropertyItem = oDocumentProperties.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, oDocumentProperties, new object[] { sProperty });
                sVal = oDocumentPropertyItem.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, oDocumentPropertyItem, new object[] { }).ToString();
            }
            catch (Exception ex) {

            }

            return sVal;
        }

        /// <summary>
        /// Parses with en-US rules whatever the thread culture is, so "." is the decimal separator:
        /// "3.5" gives 3.5 even where the user's culture writes "3,5". NumberStyles.Float allows
        /// surrounding white space, a leading sign, a decimal point and an exponent ("1.5e3" gives
        /// 1500) but no group separators, so "1,500" throws FormatException; null throws
        /// ArgumentNullException.
        /// </summary>
        public static float ConvertToFloat(string sFloat)
        {
            return float.Parse(sFloat, NumberStyles.Float, new CultureInfo("en-US"));
        }

        /// <summary>
        /// Reads the labels of Word's undo list from the command bar model. CommandBars is fetched
        /// by late binding on the Application object, the "Standard" bar is taken by name, and its
        /// control at position 14 is read. When that control is a combo box, each entry from 1 to
        /// its child count is pushed, so Pop returns the highest position first: entries A, B, C
        /// pop as C, B, A. Any other control type gives an empty stack.
        /// </summary>
        public static Stack<string> WordGetUndoStack(Microsoft.Office.Interop.Word.Document wordDoc)
        {
            try
            {
                // The type test below guards the cast: if position 14 holds some other kind of
                // control, the result is an empty stack instead of an InvalidCastException.
                Microsoft.Office.Core.CommandBarControl oUndo = ((Microsoft.Office.Core.CommandBars)wordDoc.Application.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, wordDoc.Application, null, System.Globalization.CultureInfo.InvariantCulture))["Standard"].Controls[14];
                Stack<string> colStackUndo = new Stack<string>();

                if (oUndo is Microsoft.Office.Core.CommandBarComboBox)
                {
                    Microsoft.Office.Core.CommandBarComboBox itmUndo = (Microsoft.Office.Core.CommandBarComboBox)oUndo;

                    // Office collections count from 1, so the loop runs from 1 to accChildCount
                    // inclusive; starting at 0 would ask for an entry that does not exist.
                    for (int pos = 1; pos <= oUndo.accChildCount; pos++)
                    {
                        // Each entry is stored as its text through ToString; pushing in position
                        // order is what leaves the highest position on top of the stack.
                        colStackUndo.Push(itmUndo[pos].ToString());
                    }
                }

                return colStackUndo;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a plain Exception whose message names this method
                // and repeats the original message; the original exception is not attached, so its
                // type and stack trace do not reach the caller.
                throw new Exception(string.Format("Failed on WordGetUndoStack: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Excel counterpart of WordGetUndoStack with the same steps: late-bound CommandBars, the
        /// "Standard" bar, control 14, and entries pushed in position order so the last one pops
        /// first. An empty stack means control 14 was not a combo box.
        /// </summary>
        public static Stack<string> ExcelGetUndoStack(Microsoft.Office.Interop.Excel.Workbook excelWB)
        {
            try
            {
                Microsoft.Office.Core.CommandBarControl oUndo = ((Microsoft.Office.Core.CommandBars)excelWB.Application.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, excelWB.Application, null, System.Globalization.CultureInfo.InvariantCulture))["Standard"].Controls[14];
                Stack<string> colStackUndo = new Stack<string>();

                if (oUndo is Microsoft.Office.Core.CommandBarComboBox)
                {
                    Microsoft.Office.Core.CommandBarComboBox itmUndo = (Microsoft.Office.Core.CommandBarComboBox)oUndo;

                    for (int pos = 1; pos <= oUndo.accChildCount; pos++)
                    {
                        colStackUndo.Push(itmUndo[pos].ToString());
                    }
                }

                return colStackUndo;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on ExcelGetUndoStack: {0}", ex.Message));
            }
        }

        /// <summary>
        /// PowerPoint counterpart of WordGetUndoStack: the same lookup, the same push order and the
        /// same wrapping of failures, with this method's name in the message.
        /// </summary>
        public static Stack<string> PowerPointGetUndoStack(Microsoft.Office.Interop.PowerPoint.Presentation pptPresentation)
        {
            try
            {
                Microsoft.Office.Core.CommandBarControl oUndo = ((Microsoft.Office.Core.CommandBars)pptPresentation.Application.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, pptPresentation.Application, null, System.Globalization.CultureInfo.InvariantCulture))["Standard"].Controls[14];
                Stack<string> colStackUndo = new Stack<string>();

                if (oUndo is Microsoft.Office.Core.CommandBarComboBox)
                {
                    Microsoft.Office.Core.CommandBarComboBox itmUndo = (Microsoft.Office.Core.CommandBarComboBox)oUndo;

                    for (int pos = 1; pos <= oUndo.accChildCount; pos++)
                    {
                        colStackUndo.Push(itmUndo[pos].ToString());
                    }
                }

                return colStackUndo;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on PowerPointGetUndoStack: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Removes entries for the given templates from the per-user "Recent Templates" list kept
        /// under Software\Microsoft\Office\{version}\{application}. For every value name, each
        /// template path is tried in turn; the first match deletes the value and its siblings and
        /// ends the inner loop. Every exception is swallowed: when the key does not exist
        /// OpenSubKey returns null, GetValueNames throws NullReferenceException and the method does
        /// nothing; a non-string value makes the cast throw and stops all remaining work.
        /// </summary>
        public static void ClearUsedTemplates(string sVersion, string sApplication, string[] RecentTemplatesToClear) {
            // Borrar de la ventana de creacion de documento a partir de una plantilla
            try {
                // The key is opened writable because DeleteValue needs write access; the using
                // block closes the handle on every way out, including the swallowed exceptions.
                using (RegistryKey rkeyVersionApp = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Office\{0}\{1}\Recent Templates", sVersion, sApplication), true)) {
                    string s = "";
                    // GetValueNames returns an array built before the loop starts, so deleting
                    // values inside the loop does not disturb the enumeration. A sibling deleted
                    // earlier, such as "Template3", still appears in that array; its GetValue then
                    // gives null, but neither test below reads s for a name that starts with
                    // neither "Friendly" nor "Item Metadata ", so it passes through untouched.
                    foreach (string sValueName in rkeyVersionApp.GetValueNames()) {
                        foreach (string str in RecentTemplatesToClear) {
                            s = (string)rkeyVersionApp.GetValue(sValueName);
                            // A "FriendlyN" value whose text is a case-insensitive prefix of a
                            // template to clear is deleted together with its "TemplateN" and
                            // "ThumbnailN" siblings. The false argument keeps a missing sibling
                            // from throwing. A deleted value is compared with no further template.
                            if ((sValueName.StartsWith("Friendly") == true) && (str.StartsWith(s, StringComparison.OrdinalIgnoreCase))) {
                                rkeyVersionApp.DeleteValue(sValueName, false);
                                rkeyVersionApp.DeleteValue(sValueName.Replace("Friendly", "Template"), false);
                                rkeyVersionApp.DeleteValue(sValueName.Replace("Friendly", "Thumbnail"), false);
                                break;
                            }
                            // Second kind of entry: a value named "Item Metadata N" whose text
                            // contains the template's file name without folder or extension,
                            // ignoring case, is removed along with its "Item N" partner. Example:
                            // template "C:\T\Report.dotx" and a value "Item Metadata 3" whose text
                            // contains "report" delete "Item Metadata 3" and "Item 3".
                            if ((sValueName.StartsWith("Item Metadata ") == true) && (s.IndexOf(Path.GetFileNameWithoutExtension(str), StringComparison.OrdinalIgnoreCase) > -1)) {
                                rkeyVersionApp.DeleteValue(sValueName, false);
                                rkeyVersionApp.DeleteValue(sValueName.Replace("Item Metadata ", "Item "), false);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {

            }
        }

        /// <summary>
        /// Reads a property of a Word built-in Dialog by its name at run time, so one method serves
        /// dialogs with different settings. On failure it returns the error text as a string
        /// instead of throwing, so callers always receive a value and can tell a failure apart only
        /// by the "Failed to get property:" prefix. A property that reads as null comes back as
        /// null, not as the initial "".
        /// </summary>
        public static object GetDialogProperty(Microsoft.Office.Interop.Word.Dialog dialog, string sProperty) {
            object oValue = "";
            try {
                oValue = typeof(Microsoft.Office.Interop.Word.Dialog).InvokeMember(sProperty,
                                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                                    null, dialog, null, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex) {
                // The message carries both the property name and the original error text; the
                // exception object itself goes no further.
                oValue = string.Format("Failed to get property: {0}, Error Message:{1} ", sProperty, ex.Message);
            }

            return oValue;
        }

        /// <summary>
        /// Collects GetDialogProperty results under each requested name, in the order given. Names
        /// must be distinct: Dictionary.Add throws ArgumentException on a second copy and no
        /// dictionary is returned. Failed reads do not stop the loop; they appear as message
        /// strings under their names.
        /// </summary>
        public static Dictionary<string, object> GetDialogProperties(Microsoft.Office.Interop.Word.Dialog dialog, string[] sProperties) {
            Dictionary<string, object> Properties = new Dictionary<string, object>();

            foreach (string sProperty in sProperties) Properties.Add(sProperty, GetDialogProperty(dialog, sProperty));

            return Properties;
        }

        /// <summary>
        /// Inserts or overwrites, so the dictionary ends with exactly one entry for sName holding
        /// sValue, the same effect as assigning Parameters[sName]. A null sName throws
        /// ArgumentNullException from the dictionary's key lookup.
        /// </summary>
        public static void AddParameter(Dictionary<string, string> Parameters, string sName, string sValue)
        {
            if (Parameters.Keys.Contains(sName))
                Parameters[sName] = sValue;
            else
                Parameters.Add(sName, sValue);
        }

        /// <summary>
        /// Moves a file aside: it is copied to "LMSOBackUp_" plus its name in the same folder and
        /// the original is then deleted, so afterwards nothing remains at sFilePath. Example:
        /// C:\Data\a.xlsx becomes C:\Data\LMSOBackUp_a.xlsx. A missing file makes the call a no-op.
        /// Because the copy comes first, a failed copy throws before the original is touched.
        /// </summary>
        public static void BackupFile(string sFilePath)
        {
            if (System.IO.File.Exists(sFilePath))
            {
                FileInfo fInfo = new FileInfo(sFilePath);
                // The third argument true lets Copy overwrite an earlier backup, so only the
                // latest backup is kept per file name.
                System.IO.File.Copy(sFilePath, System.IO.Path.Combine(fInfo.DirectoryName, string.Format("LMSOBackUp_{0}", fInfo.Name)), true);
                fInfo.Delete();
            }
        }

        /// <summary>
        /// Puts the backup made by BackupFile back in place, but only when a file currently exists
        /// at sFilePath: that file is deleted first, since File.Move throws when its target exists,
        /// and the backup is then moved over. With no file at sFilePath nothing happens and the
        /// backup stays where it is; with a file but no backup, the file is deleted and nothing
        /// takes its place.
        /// </summary>
        public static void RestoreFile(string sFilePath)
        {
            if (System.IO.File.Exists(sFilePath))
            {
                FileInfo fInfo = new FileInfo(sFilePath);

                if (fInfo.Exists)
                    fInfo.Delete();

                // The backup name is rebuilt from the same "LMSOBackUp_" prefix and file name that
                // BackupFile uses; both methods have to keep that naming rule in step.
                if (System.IO.File.Exists(System.IO.Path.Combine(fInfo.DirectoryName, string.Format("LMSOBackUp_{0}", fInfo.Name))))
                    System.IO.File.Move(System.IO.Path.Combine(fInfo.DirectoryName, string.Format("LMSOBackUp_{0}", fInfo.Name)), sFilePath);
            }
        }

        /// <summary>
        /// Returns the first line of a Sub or Function of that name in the component's code module.
        /// The lookup throws when no such procedure exists; the exception is swallowed and -1 is
        /// returned, so a value of 1 or more means the procedure is present.
        /// </summary>
        public static int VBeExistProcedure(Microsoft.Vbe.Interop.VBComponent vbcomp, string sProcName)
        {
            int iProcLine = -1; try {
                // vbext_pk_Proc limits the search to Sub and Function bodies; a property procedure
                // of the same name is not found this way and gives -1.
                iProcLine = vbcomp.CodeModule.get_ProcStartLine(sProcName, Microsoft.Vbe.Interop.vbext_ProcKind.vbext_pk_Proc);

            } catch (System.Exception ex) {


            }

            return iProcLine;
        }

        /// <summary>
        /// Splits on every '/', keeping empty parts: "a/b//c" gives "a", "b", "", "c", and a string
        /// without '/' gives a one-element array. Null throws NullReferenceException.
        /// </summary>
        public static string[] GetStringSplit(string Getcadena)
        {
            return Getcadena.Split(new char[] { '/' });
        }

        /// <summary>
        /// Extension method returning the start of every match of sValue in sSource, compared
        /// ordinally and ignoring case, with no overlaps because the search resumes after each
        /// match. Example: "abAB ab".AllIndexesOf("ab") gives 0, 2, 5, and "aaa".AllIndexesOf("aa")
        /// gives only 0. An empty or null sValue throws ArgumentException; an empty value would
        /// match at every position without ever advancing the loop.
        /// </summary>
        public static List<int> AllIndexesOf(this string sSource, string sValue)
        {//https://stackoverflow.com/questions/27518183/check-if-string-exists-in-another-string-using-case-insensitive
            if (string.IsNullOrEmpty(sValue))
                throw new ArgumentException("the string to find may not be empty", "sValue");

            List<int> indexes = new List<int>();

            // After a match that ends at the last character, pos equals sSource.Length; IndexOf
            // accepts that start index and returns -1, which ends the loop.
            for (int pos = sSource.IndexOf(sValue, 0, StringComparison.OrdinalIgnoreCase); pos > -1; pos = sSource.IndexOf(sValue, pos, StringComparison.OrdinalIgnoreCase))
            {
                indexes.Add(pos);
                // Advancing by the match length is what keeps reported matches from overlapping.
                pos += sValue.Length;
            }

            return indexes;
        }

        /// <summary>
        /// Resets Word's find-and-replace settings on the current Selection: formatting, search and
        /// replacement text, direction, wrap and every match option go back to plain values. Word
        /// keeps Find settings between searches, so without this a later find in the same
        /// application could inherit formatting or match options from an earlier one. Nothing
        /// happens when Selection is null.
        /// </summary>
        public static void WordResetSearch(Microsoft.Office.Interop.Word.Application wordApp) {
            if (wordApp.Selection != null) {
                wordApp.Selection.Find.ClearFormatting(); 
                wordApp.Selection.Find.Replacement.ClearFormatting(); 
                wordApp.Selection.Find.Text = ""; wordApp.Selection.Find.Replacement.Text = ""; 
                // wdFindContinue lets a later search wrap past the end of the document and carry
                // on from the start.
                wordApp.Selection.Find.Forward = true; wordApp.Selection.Find.Wrap = 
                Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue; 
                wordApp.Selection.Find.Format = false;
                wordApp.Selection.Find.MatchCase = false; 
                wordApp.Selection.Find.MatchWholeWord = false;
                wordApp.Selection.Find.MatchWildcards = false; 
                wordApp.Selection.Find.MatchSoundsLike = false;
                wordApp.Selection.Find.MatchAllWordForms = false; 

                // Execute is called without arguments, so it runs once with the settings just
                // assigned; its result is not used.
                wordApp.Selection.Find.Execute();
            }
        }

        /// <summary>
        /// True when the document has a style of that name. Names are compared trimmed and
        /// ignoring case, so "Heading 1 " finds "Heading 1".
        /// </summary>
        public static bool WordExistStyleName(Microsoft.Office.Interop.Word.Document wordDoc, string sStyleName)
        {
            // Walks the document's styles in turn and stops at the first match. NameLocal is the
            // name in the application's interface language, so sStyleName must be given in that
            // language. A null sStyleName throws NullReferenceException as soon as the first style
            // is compared.
            foreach (Microsoft.Office.Interop.Word.Style style in wordDoc.Styles)
            {
                if (string.Equals(style.NameLocal.Trim(), sStyleName.Trim(), StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the precondition of ValCanExec: that method reads "LastExecuted" with the indexer
        /// and throws KeyNotFoundException when ValSetLastExec has never run on this dictionary.
        /// </summary>
        public static bool ValCheckLastExec(Dictionary<string, string> Parameters)
        {
            return Parameters.Keys.Contains("LastExecuted");
        }

        /// <summary>
        /// Stores the current local time as a tick count in decimal text, overwriting any earlier
        /// value; one tick is 100 nanoseconds.
        /// </summary>
        public static void ValSetLastExec(Dictionary<string, string> Parameters)
        {
            AddParameter(Parameters, "LastExecuted", DateTime.Now.Ticks.ToString());
        }

        /// <summary>
        /// Throttle: true when at least iSeconds whole seconds have passed since the stored time,
        /// and then the stored time moves to now, so the next true needs a fresh wait. The tick
        /// difference is divided by 10,000,000 ticks per second with integer division, dropping
        /// fractions. Example: stored T, now T + 25,000,000, iSeconds 3 gives 2 and false, leaving
        /// T in place; at T + 30,000,000 it gives 3 and true. iSeconds 0 always gives true.
        /// </summary>
        public static bool ValCanExec(Dictionary<string, string> Parameters, byte iSeconds)
        {
            bool bFlag = false;
            // Throws KeyNotFoundException when the key is absent and FormatException when its text
            // is not a number, which is why ValCheckLastExec is the check to make first.
            long lLastExecTicks = long.Parse(Parameters["LastExecuted"]);

            // DateTime.Now is local time, so a clock change between the two readings shifts the
            // difference; a negative difference gives false for any iSeconds above 0.
            bFlag = (((DateTime.Now.Ticks - lLastExecTicks) / 10000000) >= iSeconds);
            // Only a true result moves the stored time, so repeated calls inside the window keep
            // measuring from the last successful one.
            if (bFlag) Parameters["LastExecuted"] = DateTime.Now.Ticks.ToString();

            return bFlag;
        }

        /// <summary>
        /// Finds the full path of an Office executable from its machine-wide App Paths
        /// registration. The switch picks the file name for the requested application, the App
        /// Paths entry of that name is opened read-only, and its "Path" value is joined to the file
        /// name. A missing entry returns "". Errors are rethrown as a plain Exception carrying only
        /// the original message.
        /// </summary>
        public static string GetPathOfficeApp(LMSOEnumOfficeApp app) {
            string sPath = "";

            try {
                string sAppFile = "";
                switch (app) { 
                    case LMSOEnumOfficeApp.Word:
                        sAppFile = "Winword.exe";
                    break;
                    case LMSOEnumOfficeApp.Excel:
                        sAppFile = "excel.exe";
                    break;
                    case LMSOEnumOfficeApp.PowerPoint:
                        sAppFile = "powerpnt.exe";
                    break;
                    case LMSOEnumOfficeApp.Access:
                        sAppFile = "MSACCESS.EXE";
                    break;
                    case LMSOEnumOfficeApp.Outlook:
                        sAppFile = "OUTLOOK.EXE";
                    break;
                }

                // App Paths entries are named after the executable file, which is why the chosen
                // file name doubles as the subkey name.
                string strKeyPath = string.Format(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\{0}", sAppFile);
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(strKeyPath, false)) {
                    // Folder and file name are joined by plain concatenation, so the result is a
                    // complete path only when the stored folder ends with a separator: "C:\X\"
                    // plus "excel.exe" gives "C:\X\excel.exe". An entry without a "Path" value
                    // gives just the file name, since string.Format writes null as "".
                    if (rk != null) sPath = string.Format("{0}{1}", rk.GetValue("Path"), sAppFile);
                }
            }
            catch (Exception ex) {
                throw new Exception(string.Format("Failed on GetPathOfficeApp: {0}", ex.Message));
            }

            return sPath;
        }

        /// <summary>
        /// Normalizes a clock time to two-digit hour and minute followed by its suffix. The last
        /// two characters are taken as the suffix, every occurrence of them is removed, the rest is
        /// split on ':' and parsed, and only the first two numbers are written. Example: "9:5 PM"
        /// gives suffix "PM", leaves "9:5 ", parses 9 and 5 (int.Parse accepts the trailing space)
        /// and returns "09:05PM", dropping the space. "9:05:30 AM" gives "09:05AM"; fewer than two
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        public static string SetFormatTimeString(string sTime) {
            string sFormat = sTime.Substring(sTime.Length - 2, 2);
            // Replace removes the suffix wherever it occurs, not only at the end, so the suffix
            // must not also appear inside the numbers; input without a ':' leaves one number and
            // Time[1] then throws IndexOutOfRangeException.
            int[] Time = sTime.Replace(sFormat, "").Split(new char[] { ':' }).Select<string, int>(item => { return int.Parse(item); }).ToArray();

            // The 00 format pads to at least two digits without cutting longer values: hour 7
            // becomes "07" and hour 12 stays "12".
            return string.Format("{0:00}:{1:00}{2}", Time[0], Time[1], sFormat);
        }

        /// <summary>
        /// Deletes Word's remembered reading position for one file under the current user. The
        /// first subkey of Reading Locations whose "File Path" equals sFile is deleted. Success and
        /// "no entry found" both return ""; any failure returns the exception message instead of
        /// throwing, for example when the key does not exist or a subkey has no "File Path" value.
        /// </summary>
        public static string DeleteReadingLocation(string sFile, string sWordVersion)
        {
            string sError = "";

            try
            {
                // Only the first four characters of the version are used, so "16.0.1234" selects
                // the "16.0" key; a version shorter than four characters throws, and that message
                // is returned like any other failure.
                string sSubKey = string.Format(@"Software\Microsoft\Office\{0}\Word\Reading Locations", sWordVersion.Substring(0, 4));
                string sFound = string.Empty;

                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(sSubKey, true))
                {
                    foreach (string skN in rk.GetSubKeyNames())
                    {
                        // The comparison is ordinal == on strings, so "C:\a.docx" and "c:\A.docx"
                        // count as different files; the loop stops at the first hit, so only one
                        // matching subkey is removed per call.
                        if (rk != null && rk.OpenSubKey(skN, true).GetValue("File Path").ToString() == sFile)
                        {
                            sFound = skN; break;
                        }
                    }

                    // DeleteSubKey throws when the found key has subkeys of its own; that message
                    // is then what the method returns.
                    if (!string.IsNullOrEmpty(sFound)) rk.DeleteSubKey(sFound);
                }

            }
            catch (Exception ex)
            {
                sError = ex.Message;
            }


            return sError;
        }

        /// <summary>
        /// Derives the Office version from where Word is installed: the App Paths entry for
        /// Winword.exe gives a folder, its last name has "OFFICE" removed after upper-casing, and
        /// the rest is parsed as a number and written with one decimal. Example:
        /// "...\root\Office16\" gives "Office16", then "16", then "16.0". Returns null when the
        /// entry, its value or the folder is absent; a name that leaves no number is rethrown as a
        /// plain Exception.
        /// </summary>
        public static string GetInstalledOfficeVersion()
        {
            string sVersion = null;

            try
            {
                string strKeyPath = @"Software\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe";

                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(strKeyPath, false))
                {
                    if (rk != null)
                    {
                        // The cast throws InvalidCastException if "Path" holds a non-string
                        // registry type; that error is rewrapped by the catch below.
                        string sPath = (string)rk.GetValue("Path");

                        if (!string.IsNullOrWhiteSpace(sPath))
                        {
                            DirectoryInfo dirInfo = new DirectoryInfo(sPath);

                            if (dirInfo.Exists == true)
                            {
                                decimal OfficeVersion = decimal.Parse(dirInfo.Name.ToUpper().Replace("OFFICE", ""));

                                // The invariant culture keeps "." in the text whatever the user's
                                // culture, so the result can be placed directly into the registry
                                // paths GetBitnessType builds from it.
                                sVersion = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", OfficeVersion);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on GetInstalledOfficeVersion: {0}", ex.Message));
            }

            return sVersion;
        }

        /// <summary>
        /// Reads whether Office is installed as 32-bit or 64-bit from the "Bitness" value under the
        /// Outlook key of the installed version. On 64-bit Windows the 64-bit registry view is read
        /// first, so a 32-bit process can still see a 64-bit install; if that gives no answer, the
        /// key is read again through the process's own view. Returns null when neither read finds
        /// "x86" or "x64". Failures, including those of GetInstalledOfficeVersion, are rethrown
        /// with this method's name in front of the inner message.
        /// </summary>
        public static BitnessType? GetBitnessType()
        {
            BitnessType? electedOfficeVersion = null;
            try
            {
                string sVersion = GetInstalledOfficeVersion();

                // On 32-bit Windows only the 32-bit view exists, so there the first read and the
                // retry below look at the same data.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                            (Environment.Is64BitOperatingSystem) ? RegistryView.Registry64 : RegistryView.Registry32))
                {
                    using (RegistryKey rk = baseKey.OpenSubKey(string.Format(@"Software\Microsoft\Office\{0}\Outlook", sVersion)))
                    {
                        if (rk != null)
                        {
                            // The cast yields null when "Bitness" is absent; a null switch value
                            // matches neither case and leaves the result null.
                            switch ((string)rk.GetValue("Bitness"))
                            {
                                case "x86":
                                    electedOfficeVersion = BitnessType.X86;
                                    break;
                                case "x64":
                                    electedOfficeVersion = BitnessType.X64;
                                    break;
                            }
                        }
                    }
                }

                // Reached when the first key was missing or its value was neither "x86" nor "x64";
                // the same rules apply to the second read, so the result can still stay null.
                if (electedOfficeVersion == null)
                {
                    // retry on 32-bits registry
                    using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(string.Format(@"Software\Microsoft\Office\{0}\Outlook", sVersion), false))
                    {
                        if (rk != null)
                        {
                            switch ((string)rk.GetValue("Bitness"))
                            {
                                case "x86":
                                    electedOfficeVersion = BitnessType.X86;
                                    break;
                                case "x64":
                                    electedOfficeVersion = BitnessType.X64;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on GetBitnessType: {0}", ex.Message));
            }

            return electedOfficeVersion;
        }

        /// <summary>
        /// Runs a program with no shell and a hidden window and returns everything it writes to
        /// standard output. Output is read to the end before WaitForExit, because a child that
        /// fills the pipe buffer blocks until it is read, and waiting first could then wait
        /// forever. Standard error is not redirected and the exit code is not checked, so a failing
        /// program still returns whatever output it wrote. A missing or unstartable program throws
        /// from Start.
        /// </summary>
        public static string CallConsoleApp(string sAppPath, string Arguments) {
            
            string sOutput = string.Empty;
        
            // UseShellExecute must be false for standard output redirection to be allowed.
            Process proc = new Process
            {
                StartInfo =
                {
                    UseShellExecute = false,
                    WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                    RedirectStandardOutput = true,
                    FileName = sAppPath ,
                    Arguments = Arguments
                }
              };

             proc.Start();

             // ReadToEnd returns only once the program has closed its output.
             sOutput = proc.StandardOutput.ReadToEnd();
           
             proc.WaitForExit();
        
            return sOutput;
        }

        /// <summary>
        /// Chooses the relative path of SelreVia.exe for the detected bitness: the x64 subfolder
        /// for 64-bit Office and the base folder for 32-bit, and the base folder as well when
        /// bitness cannot be read. Exceptions from GetBitnessType reach the caller.
        /// </summary>
        public static string GetUtilsPath()
        {
            string sPath = string.Empty;
            BitnessType? bitnessType = GetBitnessType();
            if (bitnessType != null)
            {
                switch (bitnessType.Value)
                {
                    case BitnessType.X86:
                        sPath = "SelreVia.exe";
                        break;
                    case BitnessType.X64:
                        sPath = @"x64/SelreVia.exe";
                        break;
                }
            } else
                sPath = "SelreVia.exe";
            
            return sPath;
        }
        /// <summary>
        /// Gets the folder name in the StarterFiles folder for the supplied Office Version
        /// <para></para>
        /// </summary>
        /// <param name="VersionApp">(OfficeVersionsApplication) OfficeApp selected</param>
        /// <param name="language">(LMSOEnumLanguages) Language of the StarterFiles</param>
        /// <returns>relative folder path</returns>
        public static string GetStarterFilesFolderAppPath(OfficeVersionsApplication VersionApp, LMSOEnumLanguages language)
        {
            string sAppFolder = "";
            switch (VersionApp)
            {
                case OfficeVersionsApplication.Word2013:
                case OfficeVersionsApplication.Word2016:
                case OfficeVersionsApplication.Word2019:
                    sAppFolder = "WordCore";
                    break;
                case OfficeVersionsApplication.Excel2013:
                case OfficeVersionsApplication.Excel2016:
                case OfficeVersionsApplication.Excel2019:
                    sAppFolder = "ExcelCore";
                    break;
                case OfficeVersionsApplication.Powerpoint2013:
                case OfficeVersionsApplication.Powerpoint2016:
                case OfficeVersionsApplication.Powerpoint2019:
                    sAppFolder = "PowerPoint";
                    break;
                case OfficeVersionsApplication.WordExpert2013:
                case OfficeVersionsApplication.WordExpert2016:
                case OfficeVersionsApplication.WordExpert2019:
                    sAppFolder = "WordExpert";
                    break;
                case OfficeVersionsApplication.ExcelExpert2013:
                case OfficeVersionsApplication.ExcelExpert2016:
                case OfficeVersionsApplication.ExcelExpert2019:
                    sAppFolder = "ExcelExpert";
                    break;
                case OfficeVersionsApplication.Access2013:
                case OfficeVersionsApplication.Access2016:
                case OfficeVersionsApplication.Access2019:
                    sAppFolder = "Access";
                    break;
                case OfficeVersionsApplication.Outlook2013:
                case OfficeVersionsApplication.Outlook2016:
                case OfficeVersionsApplication.Outlook2019:
                    sAppFolder = "Outlook";
                    break;
            }
            // Languages other than EN, ES and VT fall back to the English folder, whereas
            // GetWindowNamesList gives them an empty dictionary.
            switch (language)
            {
                case LMSOEnumLanguages.EN:
                    sAppFolder = Path.Combine("English", sAppFolder);
                    break;
                case LMSOEnumLanguages.ES:
                    sAppFolder = Path.Combine("Spanish", sAppFolder);
                    break;
                case LMSOEnumLanguages.VT:
                    sAppFolder = Path.Combine("Vietnamese", sAppFolder);
                    break;
                default:
                    sAppFolder = Path.Combine("English", sAppFolder);
                    break;
            }
            return sAppFolder;
        }
        /// <summary>
        /// Extracts the Office version (15.0, 16.0, 17.0) from the enumerator
        /// <para></para>
        /// </summary>
        /// <param name="JVersion">(OfficeVersionsApplication) Selected Application</param>
        /// <returns>The Office version</returns>
        public static string GetOfficeVersion(OfficeVersionsApplication JVersion)
        {
            string OfficeVersion = string.Empty;
            switch (JVersion)
            {
                case OfficeVersionsApplication.Word2013:
                case OfficeVersionsApplication.Excel2013:
                case OfficeVersionsApplication.Powerpoint2013:
                case OfficeVersionsApplication.WordExpert2013:
                case OfficeVersionsApplication.ExcelExpert2013:
                case OfficeVersionsApplication.Access2013:
                case OfficeVersionsApplication.Outlook2013:
                    OfficeVersion = "15.0";
                    break;
                case OfficeVersionsApplication.Word2016:
                case OfficeVersionsApplication.Excel2016:
                case OfficeVersionsApplication.Powerpoint2016:
                case OfficeVersionsApplication.WordExpert2016:
                case OfficeVersionsApplication.ExcelExpert2016:
                case OfficeVersionsApplication.Access2016:
                case OfficeVersionsApplication.Outlook2016:
                    OfficeVersion = "16.0";
                    break;
                case OfficeVersionsApplication.Word2019:
                case OfficeVersionsApplication.Excel2019:
                case OfficeVersionsApplication.Powerpoint2019:
                case OfficeVersionsApplication.WordExpert2019:
                case OfficeVersionsApplication.ExcelExpert2019:
                case OfficeVersionsApplication.Access2019:
                case OfficeVersionsApplication.Outlook2019:
                    OfficeVersion = "17.0";
                    break;
            }
            return OfficeVersion;
        }

        /// <summary>
        /// Retrieve the same application in the previous Office version
        /// <para></para>
        /// </summary>
        /// <param name="JVersion">(OfficeVersionsApplication) Selected Application</param>
        /// <returns></returns>
        public static OfficeVersionsApplication GetOfficeAppEquivalentVersion(OfficeVersionsApplication JVersion)
        {
            OfficeVersionsApplication VersionApp = JVersion;
            switch (JVersion)
            {
                case OfficeVersionsApplication.Word2016:
                    VersionApp = OfficeVersionsApplication.Word2013;
                    break;
                case OfficeVersionsApplication.Excel2016:
                    VersionApp = OfficeVersionsApplication.Excel2013;
                    break;
                case OfficeVersionsApplication.Powerpoint2016:
                    VersionApp = OfficeVersionsApplication.Powerpoint2013;
                    break;
                case OfficeVersionsApplication.WordExpert2016:
                    VersionApp = OfficeVersionsApplication.WordExpert2013;
                    break;
                case OfficeVersionsApplication.ExcelExpert2016:
                    VersionApp = OfficeVersionsApplication.ExcelExpert2013;
                    break;
                case OfficeVersionsApplication.Access2016:
                    VersionApp = OfficeVersionsApplication.Access2013;
                    break;
                case OfficeVersionsApplication.Outlook2016:
                    VersionApp = OfficeVersionsApplication.Outlook2013;
                    break;
                case OfficeVersionsApplication.Word2019:
                    VersionApp = OfficeVersionsApplication.Word2016;
                    break;
                case OfficeVersionsApplication.Excel2019:
                    VersionApp = OfficeVersionsApplication.Excel2016;
                    break;
                case OfficeVersionsApplication.Powerpoint2019:
                    VersionApp = OfficeVersionsApplication.Powerpoint2016;
                    break;
                case OfficeVersionsApplication.WordExpert2019:
                    VersionApp = OfficeVersionsApplication.WordExpert2016;
                    break;
                case OfficeVersionsApplication.ExcelExpert2019:
                    VersionApp = OfficeVersionsApplication.ExcelExpert2016;
                    break;
                case OfficeVersionsApplication.Access2019:
                    VersionApp = OfficeVersionsApplication.Access2016;
                    break;
                case OfficeVersionsApplication.Outlook2019:
                    VersionApp = OfficeVersionsApplication.Outlook2016;
                    break;
            }
            // Equality with the input is the "not found" signal; it works because no case maps a
            // value to itself.
            if (VersionApp == JVersion) throw new Exception("Equivalent version not found");
            return VersionApp;
        }

        /// <summary>
        /// Computes the size left for the Office window once an instruction pane takes the bottom
        /// or right edge of the work area, that is the primary screen less the taskbar, in WPF
        /// device-independent units. The pane window's height or width is subtracted. Example: a
        /// 1920 by 1040 work area and a bottom pane 200 high give width 1920 and height 840. The
        /// int casts drop fractions; any other mode leaves both ref values as the caller set them.
        /// </summary>
        public static void GetSizeOfficeWindow(InstructionPanePositionMode PositionMode, Window win, ref double dWidth, ref double dHeight)
        {
            switch (PositionMode)
            {
                case InstructionPanePositionMode.OnBottomSide:
                    dWidth = (int)SystemParameters.WorkArea.Width;
                    dHeight = (int)(SystemParameters.WorkArea.Height - win.Height);
                    break;
                case InstructionPanePositionMode.OnRightSide:
                    dWidth = (int)(SystemParameters.WorkArea.Width - win.Width);
                    dHeight = (int)SystemParameters.WorkArea.Height;
                    break;
            }
        }

        /// <summary>
        /// Retrieve the Version of the Activation App
        /// <para></para>
        /// </summary>
        /// <returns>The Version number</returns>
        public static string GetSelravelVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Check if updated version is available, try to find it.
        /// <para></para>
        /// </summary>
        /// <param name="file">(FileInfo) Reference Path</param>
        /// <param name="JVersion">(OfficeVersionsApplication) Selected Application</param>
        /// <returns>The best approach</returns>
        public static FileInfo FixPathIfNotExists(FileInfo file, OfficeVersionsApplication JVersion)
        {
            // An existing file ends the recursion at any level, so the first existing candidate
            // along the chain is the one returned.
            if (file.Exists == true) return file;

            string OfficeVersion = GetOfficeVersion(JVersion);
            // Contains compares the version strings by ordinal equality; with the current array
            // only "16.0" and "17.0" pass.
            if (AllowedVersionsToFixPath.Contains<string>(OfficeVersion))
            {
                // Every value whose version is "16.0" or "17.0" has an earlier release in
                // GetOfficeAppEquivalentVersion, so this call does not reach its throw.
                OfficeVersionsApplication OfficeVersionEquivalent = GetOfficeAppEquivalentVersion(JVersion);
                string OfficeAppVersionEquivalent = GetOfficeVersion(OfficeVersionEquivalent);
                // The version segment is found by text: "16.0" becomes "16", and every
                // "\Office16\" in the full path is replaced, case-sensitively, by the earlier one.
                // A path without that segment stays the same and is retried with the earlier
                // version; depth is still bounded because each step moves one release back until a
                // version is not allowed.
                return FixPathIfNotExists(new FileInfo(file.FullName.Replace(string.Format(@"\Office{0}\", OfficeVersion.Replace(".0", "")), string.Format(@"\Office{0}\", OfficeAppVersionEquivalent.Replace(".0", "")))), OfficeVersionEquivalent);
            }

            return file;
        }

        /// <summary>
        /// Get OfficeApp from VersionID
        /// <para></para>
        /// </summary>
        /// <param name="idVersion">(Int16) Selected Version of DB</param>
        /// <returns>The selected Office App</returns>
        public static OfficeApplications GetOfficeApp(short idVersion)
        {
            OfficeApplications OfficeApp = OfficeApplications.Word;
            // The short is first narrowed to a byte, which in the default unchecked context keeps
            // only the low eight bits: 257 is treated as 1.
            switch ((OfficeVersionsApplication)((byte)idVersion))
            {

                case OfficeVersionsApplication.Word2013:
                    OfficeApp = OfficeApplications.Word;
                    break;
                case OfficeVersionsApplication.Excel2013:
                    OfficeApp = OfficeApplications.Excel;
                    break;
                case OfficeVersionsApplication.Powerpoint2013:
                    OfficeApp = OfficeApplications.PowerPoint;
                    break;
                case OfficeVersionsApplication.WordExpert2013:
                    OfficeApp = OfficeApplications.Word;
                    break;
                case OfficeVersionsApplication.ExcelExpert2013:
                    OfficeApp = OfficeApplications.Excel;
                    break;
                case OfficeVersionsApplication.Access2013:
                    OfficeApp = OfficeApplications.Access;
                    break;
                case OfficeVersionsApplication.Outlook2013:
                    OfficeApp = OfficeApplications.Outlook;
                    break;
                case OfficeVersionsApplication.Word2016:
                    OfficeApp = OfficeApplications.Word;
                    break;
                case OfficeVersionsApplication.Excel2016:
                    OfficeApp = OfficeApplications.Excel;
                    break;
                case OfficeVersionsApplication.Powerpoint2016:
                    OfficeApp = OfficeApplications.PowerPoint;
                    break;
                case OfficeVersionsApplication.WordExpert2016:
                    OfficeApp = OfficeApplications.Word;
                    break;
                case OfficeVersionsApplication.ExcelExpert2016:
                    OfficeApp = OfficeApplications.Excel;
                    break;
                case OfficeVersionsApplication.Access2016:
                    OfficeApp = OfficeApplications.Access;
                    break;
                case OfficeVersionsApplication.Outlook2016:
                    OfficeApp = OfficeApplications.Outlook;
                    break;
                case OfficeVersionsApplication.Word2019:
                    OfficeApp = OfficeApplications.Word;
                    break;
                case OfficeVersionsApplication.Excel2019:
                    OfficeApp = OfficeApplications.Excel;
                    break;
                case OfficeVersionsApplication.Powerpoint2019:
                    OfficeApp = OfficeApplications.PowerPoint;
                    break;
                case OfficeVersionsApplication.WordExpert2019:
                    OfficeApp = OfficeApplications.Word;
                    break;
                case OfficeVersionsApplication.ExcelExpert2019:
                    OfficeApp = OfficeApplications.Excel;
                    break;
                case OfficeVersionsApplication.Access2019:
                    OfficeApp = OfficeApplications.Access;
                    break;
                case OfficeVersionsApplication.Outlook2019:
                    OfficeApp = OfficeApplications.Outlook;
                    break;
            }

            return OfficeApp;
        }
    }
}
