/*
 * Wraps a Word automation instance for an exam or exercise session. It tracks pictures inserted
 * through the Insert Picture dialog, puts back image titles when the selection moves, records open
 * documents, and reacts to building-block inserts according to the exam's validations. It writes,
 * replaces or deletes VBA macros in the attached template of a throw-away document. For creative
 * exercises it finds the exercise file, opens it, and tries stored passwords before asking the
 * user for one. Every Word call goes through the shared `word` application object, and most
 * failures are turned into a `Mal` validation event instead of being thrown.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Windows.Input;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Office.Interop.Word;
using Panel = System.Windows.Controls.Panel;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using Office = Microsoft.Office.Core;
using MSWord = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using LMSOEnums;
using Keyboard = System.Windows.Input.Keyboard;
using Excel = Microsoft.Office.Interop.Excel;
using LMSOHelpers;
using System.Runtime.CompilerServices;

using Microsoft.Win32;
using IxroNo;

namespace LMSOffice
{
    public partial class LMSOWord: LMSOOfficeApp
    {





        /// <summary>
        /// Checks that the VB project of a template can be reached from code. It opens a hidden
        /// blank document and touches its template's VB components; `bValidateMacros` ends up true
        /// only if that access succeeds.
        /// </summary>
        private void AccessVBOM()
        {
            // Set to true before the attempt, so only a failure in the try block can clear it.
            bValidateMacros = true;
            Microsoft.Office.Interop.Word.Document doc = null;
            try
            {
                // The new blank document exists only to reach its attached template, and the
                // finally block closes it again.
                doc = new Microsoft.Office.Interop.Word.Document();
                doc.ActiveWindow.Visible = false;
                Microsoft.Office.Interop.Word.Template t = (Template)doc.AttachedTemplate;
                
                if (t != null)
                {
                    // Macros are forced off before the VB project is touched. The setting is not
                    // restored afterwards, so it stays in force on the shared application.
                    word.AutomationSecurity = Office.MsoAutomationSecurity.msoAutomationSecurityForceDisable;
                    // The count itself is not used. Reading it is what throws when code access to
                    // the VB project is refused, which sends control to the catch.
                    var componentCount = t.VBProject.VBComponents.Count;
                }

            }
            catch (Exception Ex)
            {
                // A refused access clears the flag and reports the exception message as a `Mal`
                // validation.
                bValidateMacros = false;

                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, Ex.Message);
            }
            finally
            {
                if (doc != null)
                {
                    // `bCloseAllDocuments` is true only for the duration of this Close call and is
                    // reset right after it.
                    bCloseAllDocuments = true;
                    doc.Close(false);
                    bCloseAllDocuments = false;
                }
            }
        }

        /// <summary>
        /// Keeps image titles unchanged across selections. When a picture is selected, its title
        /// and object are remembered; when the selection changes again, that remembered title is
        /// written back onto the same object, replacing any edit made while it was selected.
        /// </summary>
        private void word_WindowSelectionChange(Microsoft.Office.Interop.Word.Selection Selection)
        {
            try
            {
                // Keeps the latest selection in the shared `Sel` field for other members.
                Sel = Selection;
                // An empty remembered title skips the restore. In that case the stored shape
                // reference is not cleared here and stays until a later selection replaces it.
                if (imageTitle != "")
                {
                    if (inlineShape != null)
                    {
                        try
                        {
                            // Failures while writing the title back are ignored; the remembered
                            // state is still cleared below.
                            inlineShape.Title = imageTitle;
                        }
                        catch (Exception)
                        {
                        }
                        // Clearing the title and the reference means each captured title is
                        // written back at most once.
                        imageTitle = "";
                        inlineShape = null;
                    }
                    else if (shapeRange != null)
                    {
                        try
                        {
                            // Floating shapes are restored through their shape range, just as
                            // inline pictures are restored through the inline shape.
                            shapeRange.Title = imageTitle;
                        }
                        catch (Exception)
                        {
                        }
                        imageTitle = "";
                        shapeRange = null;
                    }
                }
                // Word collections are 1-based, so `InlineShapes[1]` is the first inline shape in
                // the selection.
                if (Selection.Type == Microsoft.Office.Interop.Word.WdSelectionType.wdSelectionInlineShape)
                {
                    imageTitle = Selection.InlineShapes[1].Title;
                    inlineShape = Selection.InlineShapes[1];
                }
                else if (Selection.Type == Microsoft.Office.Interop.Word.WdSelectionType.wdSelectionShape)
                {
                    // For floating shapes, the title and the range are taken from the whole
                    // selected shape range.
                    imageTitle = Selection.ShapeRange.Title;
                    shapeRange = Selection.ShapeRange;
                }

            }
            catch (Exception Ex)
            {
                // Any other failure in this handler is reported as a `Mal` validation with the
                // handler's name.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on word_WindowSelectionChange: {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Adds to `OpenedDocuments` the name of each open Word document not yet listed. Names are
        /// compared by exact string equality, and names are never removed here.
        /// </summary>
        public void CheckOpenedDocuments()
        {
            try
            {
                // An exception while looping is swallowed, so names added before it stay in the
                // list.
                foreach (Document DocAux in word.Documents)
                {
                    if (OpenedDocuments.Where(sDoc => sDoc == DocAux.Name).Count() == 0)
                    {
                        OpenedDocuments.Add(DocAux.Name);
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Handles a building-block insert by setting `buid` from the block's type and name. This
        /// happens once for each `InspectAutoText` validation across all exam questions; with none,
        /// `buid` is left unchanged.
        /// </summary>
        public void wordDoc_BuildingBlockInsert(Microsoft.Office.Interop.Word.Range Range, string Name, string Category, string BlockType, string Template)
        {
            try
            {
                foreach (LMSOValidation Validation in LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList().Where(Validation => Validation.WordValidation == LMSOWordVal.InspectAutoText))
                {
                    switch (BlockType)
                    {
                        case "Footers":
                            // For footers the flag follows the name, including the leading space
                            // in the compared text. With several validations each pass gives the
                            // same result, so the outcome does not depend on their number.
                            buid = (Name == " Blank (Three Columns)") ? true : false;
                            break;
                        case "Page Numbers":                            
                            // A page-number block only ever clears the flag, and only when its
                            // name equals that validation's `PageNumber` parameter. A non-matching
                            // name leaves the previous value.
                            if (Name == Validation.Parameters["PageNumber"])
                            {
                                buid = false;
                            }
                            break;
                        case "AutoText":
                            // For AutoText the flag is true only for the entry named "AM" and
                            // false for any other entry.
                            buid = (Name == "AM") ? true : false;
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on wordDoc_BuildingBlockInsert: {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Adds no Word-specific step and passes the templates straight to the base class.
        /// </summary>
        public override void LMSO_PerformInitialActionsBeforeStartApp(List<LMSOTemplates> Templates)
        {
            base.LMSO_PerformInitialActionsBeforeStartApp(Templates);
        }

        public override void LMSO_WindowsNameInspectorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The base tick is called with null sender and arguments instead of the received
                // ones. Its failures are reported with a Word-specific label.
                base.LMSO_WindowsNameInspectorTimer_Tick(null, null);
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on LMSO_WindowsNameInspectorTimer_Tick (Word): {0}", Ex.Message));
            }
        }

        /// <summary>
        /// Counts pictures in the active document: floating shapes of picture or linked-picture
        /// type plus inline shapes of the same two kinds. Other shape types are not counted.
        /// </summary>
        int CountImages()
        {
            int iCount = 0;
            try
            {
                // With no open document there is no active document, so the method returns 0
                // without asking for one.
                if (word.Documents.Count > 0)
                {
                    iCount = word.ActiveDocument.Shapes.Cast<MSWord.Shape>().Count(a => a.Type == Office.MsoShapeType.msoPicture
                                                                          || a.Type == Office.MsoShapeType.msoLinkedPicture);
                    // If the inline query throws, the catch keeps the floating count already
                    // stored in `iCount`. If the first query throws, the result is 0.
                    iCount += word.ActiveDocument.InlineShapes.Cast<MSWord.InlineShape>().Count(a => a.Type == MSWord.WdInlineShapeType.wdInlineShapeLinkedPicture
                                                                          || a.Type == MSWord.WdInlineShapeType.wdInlineShapePicture);
                }
            }
            catch (Exception Ex)
            {

            }

            return iCount;
        }

        /// <summary>
        /// Meant to be called again and again, for example from a timer, to detect which file was
        /// inserted as a picture. While the Insert Picture dialog is open, it reads the file name
        /// from the dialog. After the dialog closes, it compares the picture count with a snapshot
        /// taken before. Example: dialog closed with no pending path, count 3 is stored; dialog
        /// open, path "a.png" is captured; dialog closed, count is now 4, so "a.png" is recorded
        /// and the state resets.
        /// </summary>
        private void InspectInsertPictureWindow()
        {
            try
            {
                // The dialog is found by its window class and by the localized title stored for
                // `wnInsertPicture`.
                IntPtr hwndParentHandle = (IntPtr)InspectWindows.FindWindowByClassName(InspectWindows.sClassNameDialogs, WindowNamesList[LMSOEnums.LMSOEnumWindows.wnInsertPicture]);
                string sFilePath = null;

                if (hwndParentHandle == IntPtr.Zero)
                {
                    // No matching dialog window counts as the online-picture case.
                    InsertPictureWindowType = "InsertPictureOnline";

                    if (string.IsNullOrEmpty(sTMPLastPicture))
                    {
                        // With no pending path, this only refreshes the baseline count.
                        iTMPTotalImages = CountImages();
                    }
                    else
                    {
                        // A pending path is recorded as inserted only if the picture count grew
                        // since the baseline. The pending path and the baseline are reset either
                        // way.
                        if (iTMPTotalImages < CountImages())
                        {
                            // `PicturesPathInserted` holds each path once.
                            if (!PicturesPathInserted.Contains(sTMPLastPicture))
                            {
                                PicturesPathInserted.Add(sTMPLastPicture);
                            }
                        }
                        sTMPLastPicture = null;
                        iTMPTotalImages = 0;
                    }
                }
                else
                {
                    // An open dialog counts as the insert-from-file case.
                    InsertPictureWindowType = "InsertPictureFile";

                    List<LMSOWindowElemntCondition> lstConditions = new List<LMSOWindowElemntCondition>();
                    // The combo box is matched by the localized name of the file-name field.
                    lstConditions.Add(new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.WordInsertPictureFileName));
                    AutomationElementCollection aecCollection = null;
                    // The read is repeated for as long as the helper reports success. Each
                    // non-empty text becomes the pending path, so the last one read wins.
                    while (LMSOWindowElements.GetElementText(hwndParentHandle, null, lstConditions, ControlType.ComboBox, ref sFilePath, ref aecCollection))
                    {
                        if (!string.IsNullOrEmpty(sFilePath))
                        {
                            sTMPLastPicture = sFilePath;
                            LastPicturePath = sFilePath;
                            if (!ImagesInserted.Contains(sFilePath))
                            {
                                // `ImagesInserted` holds every non-empty path read from the
                                // dialog, once each, whether or not the picture was actually
                                // inserted.
                                ImagesInserted.Add(sFilePath);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Writes, replaces or deletes the VBA procedure `sUserMacroName` in the attached template
        /// of a temporary blank document. With `bAddProc` true, it returns the macro's full name as
        /// "project.module.procedure", for example "Proj.Module1.M1". In delete mode, or on
        /// failure, it returns an empty string. Afterwards it removes standard modules that are
        /// left empty.
        /// </summary>
        public string CreateOrDeleteMacros(string sMacroName, string sParameter, bool bAddProc, string sUserMacroName)
        {
            Microsoft.Office.Interop.Word.Document doc = null;

            string sMacro = "";

            try
            {
                doc = new Microsoft.Office.Interop.Word.Document();
                Microsoft.Office.Interop.Word.Template t = (Template)doc.AttachedTemplate;

                if (t != null)
                {
                    // Macros are forced off before the VB project is edited, as in `AccessVBOM`.
                    word.AutomationSecurity = Office.MsoAutomationSecurity.msoAutomationSecurityForceDisable;
                    bool bNeedToAdd = true;
                    List<Microsoft.Vbe.Interop.VBComponent> lstComponentsToClean = new List<Microsoft.Vbe.Interop.VBComponent>();
                    foreach (Microsoft.Vbe.Interop.VBComponent VBComponent in t.VBProject.VBComponents)
                    {
                        
                        // Only standard modules are searched for the procedure, and the search
                        // stops at the first module that contains it.
                        if (VBComponent.Type == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule)
                        {
                            // The helper returns -1 when the procedure is absent from this module.
                            // Otherwise it returns the start line used for the delete and the
                            // insert below.
                            int procedureIndex = LMSOSysTools.VBeExistProcedure(VBComponent, sUserMacroName);

                            if (procedureIndex != -1)
                            {
                                int procedureLength = VBComponent.CodeModule.get_ProcCountLines(sUserMacroName, Microsoft.Vbe.Interop.vbext_ProcKind.vbext_pk_Proc);
                                // The old procedure is always deleted first, so replacing it never
                                // leaves two copies.
                                VBComponent.CodeModule.DeleteLines(procedureIndex, procedureLength);
                                if (!bAddProc)
                                {
                                    break;
                                }
                                else
                                {
                                    // The new text goes in at the start line of the deleted
                                    // procedure.
                                    VBComponent.CodeModule.InsertLines(procedureIndex, GetMacroText(sMacroName, sParameter, sUserMacroName));
                                    // The returned name uses the module where the procedure
                                    // already was.
                                    sMacro = string.Format("{0}.{1}.{2}", t.VBProject.Name, VBComponent.Name, sUserMacroName);
                                    // Clearing this flag stops the add step below from creating a
                                    // second module with the same procedure.
                                    bNeedToAdd = false;
                                    break;
                                }
                            }
                        }
                    }
                    // When no module had the procedure and adding was requested, a new standard
                    // module is created to hold it.
                    if (bAddProc & bNeedToAdd)
                    {
                        Microsoft.Vbe.Interop.VBComponent vbMod = t.VBProject.VBComponents.Add(Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule);
                        vbMod.CodeModule.AddFromString(GetMacroText(sMacroName, sParameter, sUserMacroName));
                        sMacro = string.Format("{0}.{1}.{2}", t.VBProject.Name, vbMod.Name, sUserMacroName);
                    }

                    // `iAux` gives each export a separate temp file name, alongside `idActivation`
                    // and `idExam`.
                    int iAux = 0;
                    foreach (Microsoft.Vbe.Interop.VBComponent VBComponent in t.VBProject.VBComponents)
                    {
                        if (VBComponent.Type == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule)
                        {
                            string sTempFileWithMacros = Path.Combine(Environment.GetEnvironmentVariable("temp"), "AuxFile-" + idActivation + "-" + idExam + "-" + iAux + ".ja");
                            // Each standard module is exported to text so its content can be
                            // checked for emptiness.
                            VBComponent.Export(sTempFileWithMacros);

                            string[] LinesToInsert = File.ReadAllText(sTempFileWithMacros).Split(new String[] { "\r\n" }, StringSplitOptions.None);
                            iAux++;
                            // An export that splits into a single line plus an empty remainder
                            // holds nothing beyond its first line. Such a module is queued for
                            // removal, which covers one left empty by a deletion above.
                            if (LinesToInsert.Length == 2 && LinesToInsert[1] == string.Empty)
                            {
                                lstComponentsToClean.Add(VBComponent);
                            }
                            File.Delete(sTempFileWithMacros);
                        }
                    }

                    // Removal happens after the export loop, so the components collection is not
                    // changed while it is being enumerated.
                    foreach (Microsoft.Vbe.Interop.VBComponent Component in lstComponentsToClean)
                    {
                        t.VBProject.VBComponents.Remove(Component);
                    }
                }
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on CreateOrDeleteMacros (Word): {0}", Ex.Message));
            }
            finally
            {
                if (doc != null)
                {
                    // As in `AccessVBOM`, the temporary document is closed without saving, and the
                    // flag is raised only around the Close.
                    bCloseAllDocuments = true;
                    doc.Close(false);
                    bCloseAllDocuments = false;
                }
            }
            return sMacro;
        }

        /// <summary>
        /// Returns the VBA source of a known macro, with `sUserMacroName` as its Sub name. Unknown
        /// names return an empty string, as do the two shading variants when `Language` is neither
        /// English nor Spanish. Each macro leaves a custom document property named after the Sub
        /// plus "Executed", with the value "Yes".
        /// </summary>
        public string GetMacroText(string sSubName, string sParameter, string sUserMacroName)
        {
            string sMacroAux = "";

            if (sSubName == "tbshading")
            {
                if (Language == LMSOEnums.LMSOEnumLanguages.English)
                {
                    // Here `{0}` is the Sub name. This variant adds the marker property without
                    // deleting an earlier one first.
                    sMacroAux = string.Format(@"
                        Sub {0}()
                        '
                        ' tbshading Macro
                        '
                        '
                            Selection.Shading.Texture = wdTextureNone
                            Selection.Shading.ForegroundPatternColor = wdColorAutomatic
                            Selection.Shading.BackgroundPatternColor = -704577690
                                
                            ActiveDocument.CustomDocumentProperties.Add ""{0}Executed"", False, Office.MsoDocProperties.msoPropertyTypeString, ""Yes""
                        End Sub", sUserMacroName);
                }
                else if (Language == LMSOEnums.LMSOEnumLanguages.Spanish)
                {
                    sMacroAux = string.Format(@"
                        Sub {0}()
                        '
                        ' tbshading Macro
                        '
                        '
                            Selection.Shading.Texture = wdTextureNone
                            Selection.Shading.ForegroundPatternColor = wdColorAutomatic
                            Selection.Shading.BackgroundPatternColor = -704577690	
                              
                            ActiveDocument.CustomDocumentProperties.Add ""{0}Executed"", False, Office.MsoDocProperties.msoPropertyTypeString, ""Yes""
                        End Sub", sUserMacroName);
                }
            }
            else if (sSubName == "tbshading2016")
            {
                if (Language == LMSOEnums.LMSOEnumLanguages.English)
                {
                    // The loop before the Add deletes any existing marker property, so running the
                    // macro again does not try to add a duplicate name.
                    sMacroAux = string.Format(@"
                        Sub {0}()
                        '
                        ' tbshading Macro
                        ' Apply shading to specific rows in a table
                        '
                            Selection.Tables(1).Style = ""Grid Table 4 - Accent 4""
                            With Selection.Tables(1)
                                .TopPadding = InchesToPoints(0.02)
                                .BottomPadding = InchesToPoints(0.02)
                                .LeftPadding = InchesToPoints(0.08)
                                .RightPadding = InchesToPoints(0.08)
                                .Spacing = 0
                                .AllowPageBreaks = True
                                .AllowAutoFit = False
                            End With
                            For Each DocProp In ActiveDocument.CustomDocumentProperties
                                If DocProp.Name = ""{0}Executed"" Then
                                    DocProp.Delete
                                End If
                            Next    
                            ActiveDocument.CustomDocumentProperties.Add ""{0}Executed"", False, Office.MsoDocProperties.msoPropertyTypeString, ""Yes""		
                        End Sub", sUserMacroName);
                }
                else if (Language == LMSOEnums.LMSOEnumLanguages.Spanish)
                {
                    // The Spanish variant picks between two localized style names by comparing the
                    // table's current style. The padding and layout settings match the English
                    // variant.
                    sMacroAux = string.Format(@"
                        Sub {0}()
                        '
                        ' tbshading Macro
                        ' Apply shading to specific rows in a table
                        '

                            With Selection.Tables(1)
                                 If .Style <> ""Tabla con cuadrícula"" Then
                                  .Style = ""Tabla con cuadrícula 4 - Énfasis 4""
                                else
                                  .Style = ""Tabla de cuadrícula 4 - Énfasis 4""
                                End If
                                .TopPadding = InchesToPoints(0.02)
                                .BottomPadding = InchesToPoints(0.02)
                                .LeftPadding = InchesToPoints(0.08)
                                .RightPadding = InchesToPoints(0.08)
                                .Spacing = 0
                                .AllowPageBreaks = True
                                .AllowAutoFit = False
                            End With
                            For Each DocProp In ActiveDocument.CustomDocumentProperties
                                If DocProp.Name = ""{0}Executed"" Then
                                    DocProp.Delete
                                End If
                            Next    
                            ActiveDocument.CustomDocumentProperties.Add ""{0}Executed"", False, Office.MsoDocProperties.msoPropertyTypeString, ""Yes""		
                        End Sub", sUserMacroName);
                }
            }
            else if (sSubName == "news")
            {
                // In this macro `{0}` is the picture file, built as `sMyResourcesFilesPath`
                // combined with `sParameter`, and `{1}` is the Sub name. Besides inserting the
                // picture, the macro sets the page layout and types two lines of text.
                sMacroAux = string.Format(@"
                        Sub {1}()
                        '
                        ' news Macro
                        ' Description field and type: Page setup for internal newsletters.
                        '
                            With Selection.PageSetup
                                .LineNumbering.Active = False
                                .Orientation = wdOrientPortrait
                                .TopMargin = InchesToPoints(0.5)
                                .BottomMargin = InchesToPoints(0.5)
                                .LeftMargin = InchesToPoints(0.5)
                                .RightMargin = InchesToPoints(0.5)
                                .Gutter = InchesToPoints(0)
                                .HeaderDistance = InchesToPoints(0.49)
                                .FooterDistance = InchesToPoints(0.49)
                                .PageWidth = InchesToPoints(8.5)
                                .PageHeight = InchesToPoints(11)
                                .FirstPageTray = wdPrinterDefaultBin
                                .OtherPagesTray = wdPrinterDefaultBin
                                .SectionStart = wdSectionNewPage
                                .OddAndEvenPagesHeaderFooter = False
                                .DifferentFirstPageHeaderFooter = False
                                .VerticalAlignment = wdAlignVerticalTop
                                .SuppressEndnotes = False
                                .MirrorMargins = False
                                .TwoPagesOnOne = False
                                .BookFoldPrinting = False
                                .BookFoldRevPrinting = False
                                .BookFoldPrintingSheets = 1
                                .GutterPos = wdGutterPosLeft
                            End With
	
	                        Selection.InlineShapes.AddPicture FileName:= _
                                ""{0}"", _
                                LinkToFile:=False, SaveWithDocument:=True
		
                            Selection.TypeParagraph
                            Selection.TypeText Text:=""www.tolanoadventures.com"" & Chr(11) & _
                                ""Toll Free: 1-888-555-9638""
                            Selection.TypeParagraph
	
	                        For Each DocProp In ActiveDocument.CustomDocumentProperties
                                If DocProp.Name = ""{1}Executed"" Then
                                    DocProp.Delete
                                End If
                            Next
                            ActiveDocument.CustomDocumentProperties.Add ""{1}Executed"", False, Office.MsoDocProperties.msoPropertyTypeString, ""Yes""		
                        End Sub", System.IO.Path.Combine(sMyResourcesFilesPath, sParameter), sUserMacroName);
            }
            else if (sSubName == "BlueColor")
            {
                // Here `{0}` is `sParameter`, inserted unchanged as the background shading color
                // value, and `{1}` is the Sub name.
                sMacroAux = string.Format(@"
                        Sub {1}()
                        '
                        ' tbshading Macro
                        ' Apply shading to specific rows in a table
                        '
                            Selection.Shading.Texture = wdTextureNone
                            Selection.Shading.ForegroundPatternColor = wdColorAutomatic
                            Selection.Shading.BackgroundPatternColor = {0}
                            For Each DocProp In ActiveDocument.CustomDocumentProperties
                                If DocProp.Name = ""{1}Executed"" Then
                                    DocProp.Delete
                                End If
                            Next    
                            ActiveDocument.CustomDocumentProperties.Add ""{1}Executed"", False, Office.MsoDocProperties.msoPropertyTypeString, ""Yes""		
                        End Sub", sParameter, sUserMacroName);
            }

            return sMacroAux;
        }

        /// <summary>
        /// Returns fixed ribbon XML that adds a custom tab, placed before the built-in Insert tab.
        /// The tab holds one group with five built-in commands: new document, save, save as,
        /// spelling and grammar, and open.
        /// </summary>
        public string GetCustomUI()
        {
            return @"<mso:customUI xmlns:mso=""http://schemas.microsoft.com/office/2009/07/customui""><mso:ribbon><mso:qat/><mso:tabs><mso:tab id=""mso_c1.152DF48"" label=""SELRAVEL"" insertBeforeQ=""mso:TabInsert""><mso:group id=""mso_c2.152DF48"" label=""Favorites"" autoScale=""true""><mso:control idQ=""mso:FileNewDefault"" visible=""true""/><mso:control idQ=""mso:FileSave"" visible=""true""/><mso:control idQ=""mso:FileSaveAs"" visible=""true""/><mso:control idQ=""mso:SpellingAndGrammar"" visible=""true""/><mso:control idQ=""mso:FileOpenUsingBackstage"" visible=""true""/></mso:group></mso:tab></mso:tabs></mso:ribbon></mso:customUI>";
        }

        /// <summary>
        /// Runs the base open first and ignores its result. Then it opens the file in Word only if
        /// the extension is ".docx", compared case-insensitively, and `word` exists. It returns
        /// true only when that Open call did not throw.
        /// </summary>
        public override bool LMSO_OpenItem(string sFilePath)
        {
            base.LMSO_OpenItem(sFilePath);

            bool bAddInOpened = false;
            try
            {
                if (Path.GetExtension(sFilePath).ToLower().Equals(".docx"))
                {
                    if (word != null)
                    {
                        word.Documents.Open(sFilePath);
                        bAddInOpened = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on LMSO_OpenItem (Word): {0}", Ex.Message));
            }
            return bAddInOpened;
        }

        /// <summary>
        /// Sets the application-wide user name. There is no try block, so any exception reaches the
        /// caller.
        /// </summary>
        public void SetWordUserName(string sUserName)
        {
            word.UserName = sUserName;
        }
        /// <summary>
        /// Sets the application-wide user initials. Like the user name setter, it lets exceptions
        /// reach the caller.
        /// </summary>
        public void SetWordInitials(string sInitials)
        {
            word.UserInitials = sInitials;
        }

        #region Creative Exercises Functions

        /// <summary>
        /// Returns a resource error text when no question in the exam has an `OpenResources`
        /// validation, and an empty string otherwise. An exception is reported and also returns an
        /// empty string.
        /// </summary>
        public override string CreativeCheckMandatoryValidation()
        {
            string sError = string.Empty;

            try
            {
                List<LMSOValidation> lstValidations = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();
                if ((lstValidations.FirstOrDefault(valaux => valaux.WordValidation == LMSOWordVal.OpenResources)) == null)
                {
                    sError = LMSOffice.Properties.Selravel.ExerciseCreativeError;
                }
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on CreativeCheckMandatoryValidation (Word): {0}", Ex.Message));
            }

            return sError;
        }

        /// <summary>
        /// Closes every open document without saving, then builds the path to the exercise file.
        /// The path is the "Selravel Creative Exercise" folder two levels above
        /// sMyProjectsFilesPath, plus the DocName parameter.
        /// </summary>
        public override string CreativeGetFileToValidate(ref string sFile)
        {
            string sError = string.Empty;
            try
            {
                // The `OpenResources` validation supplies the `DocName` parameter. If there is
                // none, `validation` is null, the dereference below throws, the catch reports it,
                // and the method returns an empty string with `sFile` unchanged.
                LMSOValidation validation = (LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList()).
                            FirstOrDefault(valaux => valaux.WordValidation == LMSOWordVal.OpenResources);

                // The documents are closed without saving before the path is built.
                foreach (Microsoft.Office.Interop.Word._Document doc in word.Documents)
                {
                    object save_changes = false;
                    doc.Close(save_changes);
                }

                DirectoryInfo sExercisesDir = new DirectoryInfo(sMyProjectsFilesPath);
                // Example: with `sMyProjectsFilesPath` set to "C:\A\B\C", going up two parents
                // gives "C:\A", and the fixed folder name is appended to it.
                DirectoryInfo sProjectsDir = new DirectoryInfo(Path.Combine(sExercisesDir.Parent.Parent.FullName, "Selravel Creative Exercise"));

                sFile = Path.Combine(sProjectsDir.FullName, validation.Parameters["DocName"]);

                // A missing file is returned as an error message formatted with the document name;
                // `sFile` still holds the path that was built.
                if (!File.Exists(sFile))
                {
                    sError = string.Format(LMSOffice.Properties.Selravel.ExerciseCreativeNotFound, validation.Parameters["DocName"]);
                }
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on CreativeGetFileToValidate (Word): {0}", Ex.Message));
            }
            return sError;
        }

        /// <summary>
        /// Opens the exercise file and returns an empty string on success, or an error text. Open
        /// attempts run in order: a built-in password, then the `Password` parameter of the
        /// `OpenResourcesPwd` validation, then passwords typed by the user until one works or the
        /// prompt comes back empty.
        /// </summary>
        public override string CreativeLoadFileToValidate(string sFile)
        {
            string sError = string.Empty;

            try
            {
                // The helper gets the file and the Word version before the open attempts begin.
                LMSOSysTools.DeleteReadingLocation(sFile, word.Version);

                bool bNoErrorTryOpenFile = false;

                try
                {
                    // A failure here is swallowed only to move on to the next password source.
                    word.Documents.Open(sFile, ConfirmConversions: false, ReadOnly: false, AddToRecentFiles: false, PasswordDocument: "6520bb71-f036-46b1-8009-a7703a761233");
                    bNoErrorTryOpenFile = true;
                }
                catch (Exception)
                {

                }

                if (!bNoErrorTryOpenFile)
                {
                    try
                    {
                        List<LMSOValidation> lstValidations = LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();
                        // `First` throws when no `OpenResourcesPwd` validation exists; the catch
                        // below then moves straight on to prompting.
                        LMSOValidation validation = lstValidations.Where(x => x.WordValidation == LMSOWordVal.OpenResourcesPwd).First();
                        string sPassword = validation.Parameters["Password"];
                        word.Documents.Open(sFile, ConfirmConversions: false, ReadOnly: false, AddToRecentFiles: false, PasswordDocument: sPassword);
                        bNoErrorTryOpenFile = true;
                    }
                    catch (Exception)
                    {
                    }

                    string sPwd = null;

                    // The loop ends only when an open succeeds or the user gives an empty answer.
                    // A wrong password throws, the exception is swallowed, and the prompt appears
                    // again.
                    while (!bNoErrorTryOpenFile)
                    {
                        try
                        {
                            sPwd = Microsoft.VisualBasic.Interaction.InputBox(autoText.PleasePassword, autoText.Password);

                            // `InputBox` returns an empty string when cancelled or left blank.
                            // This ends the loop with a fixed cancellation error instead of an
                            // opened file.
                            if (sPwd == "")
                            {
                                bNoErrorTryOpenFile = true;
                                sError = "Password Cancelled 123321";
                            }
                            else
                            {
                                word.Documents.Open(sFile, ConfirmConversions: false, ReadOnly: false, AddToRecentFiles: false, PasswordDocument: sPwd);
                                bNoErrorTryOpenFile = true;
                            }

                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Failures outside the open attempts, such as in the reading-location helper,
                // return the exception message as the error.
                sError = Ex.Message;
            }

            return sError;
        }

        #endregion Creative Exercises Functions

        /// <summary>
        /// Reports whether any running Word process is busy according to the modal checker. It
        /// returns false when there is no process, and stops at the first busy one.
        /// </summary>
        public override bool AppIsBusy()
        {
            bool bAppIsBusy = false;
            try
            {
                Process[] arrWordProcesses = Process.GetProcessesByName("winword");

                foreach (Process pAux in arrWordProcesses)
                {
                    try
                    {
                        // Each process is checked by its main window handle and process id.
                        bAppIsBusy = LMSOfficeModalCheckerV2.AppIsBusy(pAux.MainWindowHandle, pAux.Id);
                    }
                    catch (Exception Ex)
                    {
                        // A failing check for one process is ignored. `bAppIsBusy` is still false
                        // at that point, so the loop moves on to the next process.
                        string sAuxError = Ex.Message;
                    }
                    if (bAppIsBusy)
                    {
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Mal, string.Format("Failed on AppIsBusy (Word): {0}", Ex.Message));
            }
            return bAppIsBusy;
        }
    }
}
