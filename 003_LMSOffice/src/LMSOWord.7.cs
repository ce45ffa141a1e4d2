using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows;
using Newtonsoft.Json.Linq;
using LMSOHelpers;
using Newtonsoft.Json;
using LMSOEnums;
using Microsoft.Win32;
using IxroNo;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;

namespace LMSOffice
{
    /// <summary>
    /// Clase que contiene todos los métodos necesarios para que un examen pueda realizarse en Microsoft Word.
    /// </summary>
    public partial class LMSOWord : LMSOOfficeApp
    {
        /// <summary>
        /// <para>Este método se encarga de verificar si un comentario se encuentra en el documento.</para>
        /// </summary>
        /// <param name="v">Objeto necesario para la validación con los atributos necesarios.</param>
        /// <returns>True o False, si es True, es porque el comentario en efecto existe en el documento.</returns>
        public bool FindMSWordComment(LMSOValidation v)
        {
            try
            {
                // With no comments the result keeps whatever value bCorrect already had.
                if (Doc.Comments.Count > 0)
                {
                    List<EComments> comments = new List<EComments>();

                    foreach (Microsoft.Office.Interop.Word.Comment comment  in Doc.Comments)
                    {
                        // Each comment becomes one "first character; initials; commented text"
                        // string, and the validator compares the expected values against this
                        // exact layout and separator.
                        EComments comment1 = new EComments($"{comment.Reference.Characters.First.Text}; {comment.Initial}; {comment.Scope.Text}");
                        comments.Add(comment1);
                    }

                    JObject Result = ArgsXMLValidatorHelper.MSWordValidator(v.Parameters, comments, "", Constant.MS_WORD_INSERT_COMMENT);
                    if (Result[Constant.RESULTADO].ToString() == Constant.OK)
                    {
                        v.bCorrect = true;
                    }
                }

                // CloseExcelAfterFinish is skipped when an exception is thrown above, because the
                // catch only writes to the log.
                v.CloseExcelAfterFinish();
            }

            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordComment() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordComment() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordComment() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordComment() Exception Stacktrace: {e.StackTrace}");
            }
            return v.bCorrect;

        }
        /// <summary>
        /// <para>Este método se encarga de verificar si en el documento existen los hipervínculos.</para>
        /// <para>Este método se basa en ejecutar el ArgsXMLValidatorHelper que se encuentra en la librería LMSOHelpers que a su vez contiene la validación para Microsoft Word.</para>
        /// </summary>
        /// <param name="v">Objeto necesario para la validación con los atributos necesarios.</param>
        /// <returns>True o False, si es True, es porque existe el hipervínculo en el documento.</returns>
        public bool FindMSWordHyperlinks(LMSOValidation v)
        {
            try
            {
                // With no hyperlinks the result keeps whatever value bCorrect already had.
                if (Doc.Hyperlinks.Count > 0)
                {
                    List<EComments> comments = new List<EComments>();

                    foreach (Microsoft.Office.Interop.Word.Hyperlink comment in Doc.Hyperlinks)
                    {
                        // Each hyperlink becomes one "first character; display text; address"
                        // string, the layout the validator compares against.
                        EComments comment1 = new EComments($"{comment.Range.Characters.First.Text}; {comment.TextToDisplay}; {comment.Address}");
                        comments.Add(comment1);
                    }

                    JObject Result = ArgsXMLValidatorHelper.MSWordValidator(v.Parameters, comments, "", Constant.MS_WORD_INSERT_COMMENT);
                    if (Result[Constant.RESULTADO].ToString() == Constant.OK)
                    {
                        v.bCorrect = true;
                    }

                }

                v.CloseExcelAfterFinish();
           }

            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordHyperlinks() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordHyperlinks() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordHyperlinks() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordHyperlinks() Exception Stacktrace: {e.StackTrace}");
            }
            return v.bCorrect;

        }



        /// <summary>
        /// Este método se encarga de verificar si existe un texto automático dentro del documento
        /// </summary>
        /// <param name="v">The v.</param>
        public bool FindMSWordGalleryQuickpart(LMSOValidation v)
        {
            try
            {
                if (Doc.get_AttachedTemplate().BuildingBlockEntries.Count > 0)
                {
                    // The guard looks only at the attached template's entries, but the search runs
                    // through every loaded template.
                    foreach (dynamic vTemplate in Doc.Application.Templates)
                    {
                        int index = 1;
                        // BuildingBlockEntries.Item is 1-based, so index runs from 1 through Count
                        // inclusive.
                        while (index <= vTemplate.BuildingBlockEntries.Count)
                        {
                            if (vTemplate.BuildingBlockEntries.Item(index).Name == v.Parameters["QuickPartEntryName"])
                            {
                                v.bCorrect = true;
                                break;
                            }
                            index++;
                        }
                    }
                }

                v.CloseExcelAfterFinish();
            }

            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordGalleryQuickpart() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordGalleryQuickpart() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordGalleryQuickpart() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordGalleryQuickpart() Exception Stacktrace: {e.StackTrace}");
            }
            return v.bCorrect;
        }

        /// <summary>
        /// Este método se encarga de obtener la dirección en donde se encuentra la plantilla asociada
        /// al documento que se encuentra abierto
        /// </summary>
        /// <returns>
        /// Una cadena con la dirección de la plantilla adjunta, si no se encuentra, devuelve null
        /// </returns>
        public string GetTemplatePath()
        {
            try
            {
                var AttachedTemplate = Doc.get_AttachedTemplate();
                // FullName gives the template's full path together with its file name.
                string TemplatePath = AttachedTemplate.FullName;
                return TemplatePath;
            }
            catch (Exception e)
            {
                GenerateLogMessage($"GetTemplatePath() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"GetTemplatePath() Exception Source: {e.Source}");
                GenerateLogMessage($"GetTemplatePath() Exception Message: {e.Message} ");
                GenerateLogMessage($"GetTemplatePath() Exception Stacktrace: {e.StackTrace}");
                // Null here means the attached template could not be read.
                return null;
            }

        }
        /// <summary>
        /// Este método se encarga de verificar que en el documento exista una tabla de contenido
        /// </summary>
        /// <param name="v">Objeto LMSOValidator que contiene los parámetros necesarios</param>
        public bool FindMSWordTableOfContentCustom(LMSOValidation v)
        {
            try
            {
                if (Doc.TablesOfContents.Count > 0)
                {
                    foreach (Microsoft.Office.Interop.Word.TableOfContents item in Doc.TablesOfContents)
                    {
                        // The column count is compared as text, so the parameter has to be a plain
                        // integer string, such as "2".
                        if (item.NumberOfColumns.ToString().Equals(v.Parameters["NumberOfColumns"]))
                        {
                            // Format is read from the TablesOfContents collection, not from the
                            // item, and its value is compared as text.
                            if (Doc.TablesOfContents.Format.ToString().Equals(v.Parameters["Format"]))
                            {
                                v.bCorrect = true;
                            }
                        }

                    }
                }

                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordTableOfContentCustom() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordTableOfContentCustom() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordTableOfContentCustom() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordTableOfContentCustom() Exception Stacktrace: {e.StackTrace}");
            }
            return v.bCorrect;

        }
        /// <summary>
        /// Este método se encarga de verificar que una tabla de los documentos abiertos tenga los bordes, el nivel y el tamaño indicados
        /// </summary>
        /// <param name="v">Objeto LMSOValidation con los parámetros necesarios</param>
        public bool FindMSWordTableCustom(LMSOValidation v)
        {
            try
            {
                if (Doc.Tables.Count > 0)
                {
                    int correct = 1;
                    // The guard above looks only at Doc, but this loop checks the first table of
                    // every open document, and any one match is enough.
                    foreach (Document item in Doc.Application.Documents)
                    {
                        if (item.Tables.Count > 0)
                        {
                            int found = 0;
                            if (v.Parameters["Borders"] == "true")
                                found++;
                            // Tables[1] is the first table, because Word collections start at 1.
                            if (item.Tables[1].Borders.Enable == 1)
                                found++;
                            if (item.Tables[1].NestingLevel.ToString() == v.Parameters["NestingLevel"])
                                found++;
                            if (item.Tables[1].Columns.Count.ToString() == v.Parameters["NumberOfColumns"])
                                found++;
                            if (item.Tables[1].Rows.Count.ToString() == v.Parameters["NumberOfRows"])
                                found++;
                            if ((found == 3 && v.Parameters["Borders"] == "false" && item.Tables[1].Borders.Enable != 1) || found == 5)
                                correct = 0;
                        }
                    }
                    // A correct value of 0 means at least one document matched; it starts at 1 so
                    // that nothing found gives no success.
                    if (correct == 0)
                        v.bCorrect = true;                    
                }

                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordTableCustom() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordTableCustom() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordTableCustom() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordTableCustom() Exception Stacktrace: {e.StackTrace}");
            }
            return v.bCorrect;

        }

        /// <summary>
        /// Este método se encarga de verificar el texto alternativo de una imagen
        /// </summary>
        /// <param name="v">Objeto LMSOValidator</param>
        public bool FindMSWordPictureAlternativeText(LMSOValidation v)
        {
            try
            {
                // Floating shapes and inline pictures are both examined.
                if (Doc.Shapes.Count > 0)
                {
                    foreach (Microsoft.Office.Interop.Word.Shape shape1 in Doc.Shapes)
                    {
                        // AlternativeText.Contains is case-sensitive, and an empty Description
                        // matches any picture.
                        if (shape1.Type == Microsoft.Office.Core.MsoShapeType.msoPicture && shape1.AlternativeText.Contains(v.Parameters["Description"]))
                        {
                            v.bCorrect = true;
                        }
                    }
                }

                if (Doc.InlineShapes.Count > 0)
                {
                    foreach (Microsoft.Office.Interop.Word.InlineShape shape2 in Doc.InlineShapes)
                    {
                        if (shape2.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapePicture && shape2.AlternativeText.Contains(v.Parameters["Description"]))
                        {
                            v.bCorrect = true;
                        }
                    }
                }

                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordPictureAlternativeText() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordPictureAlternativeText() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordPictureAlternativeText() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordPictureAlternativeText() Exception Stacktrace: {e.StackTrace}");
            }
            return v.bCorrect;

        }
        /// <summary>
        /// Este método se encarga de verificar que exista un estilo en el documento
        /// </summary>
        /// <param name="v">Objeto LMSOValidation con los parámetros necesarios</param>
        public bool IsWordStyleApplied(LMSOValidation v)
        {

            try
            {
                // NameLocal is the style name in Word's interface language, so the expected
                // StyleName has to be written in that same language.
                if (Doc.Styles.OfType<Microsoft.Office.Interop.Word.Style>().FirstOrDefault(x => x.NameLocal == v.Parameters["StyleName"]) != null)
                {
                    v.bCorrect = true;
                }
                else
                {
                    if (Doc.Styles.OfType<Microsoft.Office.Interop.Word.Style>().FirstOrDefault(x => x.NameLocal == v.Parameters["StyleName"]) != null)
                    {
                        v.bCorrect = true;
                    }
                    else
                    {
                        // This search only runs when the style name was not found in either check
                        // above.
                        if (Doc.Paragraphs.OfType<Microsoft.Office.Interop.Word.Paragraph>().FirstOrDefault(x => x.Range.Text.Contains(v.Parameters["Paragraph"])) != null)
                        {
                            v.bCorrect = false;
                        }

                    }
                }
                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"IsWordStyleApplied() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"IsWordStyleApplied() Exception Source: {e.Source}");
                GenerateLogMessage($"IsWordStyleApplied() Exception Message: {e.Message} ");
                GenerateLogMessage($"IsWordStyleApplied() Exception Stacktrace: {e.StackTrace}");
            }

            return v.bCorrect;
        }
        /// <summary>
        /// Este método se encarga de verificar si un documento se encuentra abierto en Microsoft Word
        /// </summary>
        /// <param name="v">Objeto lMSOValidation el cual contiene los parámetros necesarios</param>
        public bool IsWordDocOpen(LMSOValidation v)
        {
            // There is no try here, so any COM error reaches the caller.
            Application application = (Microsoft.Office.Interop.Word.Application)MSOfficeObj;
            // The match needs the exact document name, extension included.
            Document document = application.Documents.OfType<Microsoft.Office.Interop.Word.Document>().FirstOrDefault(x => x.Name == v.Parameters["DocumentName"]);


            if (document != null)
            {
                v.bCorrect = true;

            }

            v.CloseExcelAfterFinish();

            return v.bCorrect;

        }
        /// <summary>
        /// Este método se encarga de verificar si el formato de un documento es igual al del parámetro (docx o doc)
        /// </summary>
        /// <param name="v">Objeto LMSOValidation el cual contiene los parámetros necesarios</param>
        /// <returns>bool validation</returns>
        public bool IsWordFormat(LMSOValidation v)
        {
            Application application = (Microsoft.Office.Interop.Word.Application)MSOfficeObj;

            // A partial match on the name is enough to continue; the checks below then need the
            // exact name plus an extension.
            Document document = application.Documents.OfType<Microsoft.Office.Interop.Word.Document>().FirstOrDefault(x => x.Name.Contains(v.Parameters["FileName"]));

            if (document != null)
            {

                if (v.Parameters["Format"] == "1" && application.Documents.OfType<Microsoft.Office.Interop.Word.Document>().FirstOrDefault(x => x.Name == string.Format("{0}.docm", v.Parameters["FileName"])) != null)
                {
                    v.bCorrect = true;
                }

                else if (v.Parameters["Format"] == "2" && application.Documents.OfType<Microsoft.Office.Interop.Word.Document>().FirstOrDefault(x => x.Name == string.Format("{0}.doc", v.Parameters["FileName"])) != null)
                {
                    v.bCorrect = true;
                }

                else if (v.Parameters["Format"] == "0" && application.Documents.OfType<Microsoft.Office.Interop.Word.Document>().FirstOrDefault(x => x.Name == string.Format("{0}.docx", v.Parameters["FileName"])) != null)
                {
                    v.bCorrect = true;
                }

            }

            v.CloseExcelAfterFinish();

            return v.bCorrect;

        }
        /// <summary>
        /// Este método se encarga de buscar si una tabla existe en el documento
        /// </summary>
        /// <param name="v">v.</param>
        public bool FindMSWordTable(LMSOValidation v)
        {
            try
            {
                // Title and Descr hold a table's alternative text, and Contains is case-sensitive.
                var mser = Doc.Tables.OfType<Microsoft.Office.Interop.Word.Table>().FirstOrDefault(x =>x.Title.Contains(v.Parameters["TextTitle"]) && x.Descr.Contains(v.Parameters["TextDesc"]));

                if (mser != null)
                {
                    // This early return skips CloseExcelAfterFinish, which only runs when no table
                    // matched.
                    v.bCorrect = true;
                    return v.bCorrect;
                }
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordTable() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordTable() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordTable() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordTable() Exception Stacktrace: {e.StackTrace}");
            }

            return v.bCorrect;
        }
        /// <summary>
        /// Este método se encarga de buscar un estilo "Style" en un documento (plantilla) y le da un
        /// determinado nivel.
        /// </summary>
        /// <param name="v">v.</param>
        public bool FindMSWordHeadingStyleTemplate(LMSOValidation v)
        {
            try
            {
                foreach (Microsoft.Office.Interop.Word.TableOfContents toc in Doc.TablesOfContents)
                foreach (Microsoft.Office.Interop.Word.HeadingStyle x in toc.HeadingStyles)
                {
                    if (x.Style.ToString() == v.Parameters["StyleName"] && x.Level.ToString() == v.Parameters["Level"])
                    {
                        v.bCorrect = true;
                    }
                }

                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordHeadingStyleTemplate() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordHeadingStyleTemplate() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordHeadingStyleTemplate() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordHeadingStyleTemplate() Exception Stacktrace: {e.StackTrace}");
            }


            return v.bCorrect;

    }
        /// <summary>
        /// Este método busca el estilo del documento y se le da un nivel
        /// </summary>
        /// <param name="v">v.</param>
        public bool FindMSWordHeadingStyle(LMSOValidation v)
        {
            try
            {
                 // The expected document only has to contain NameDocument in its name, and the
                 // style is then read from the current selection, wherever it is.
                 if (Doc.Application.Documents.OfType<Microsoft.Office.Interop.Word.Document>().FirstOrDefault(x => x.Name.Contains(v.Parameters["NameDocument"])) != null)
                {
                    if (Doc.Application.Selection.Range.get_Style().ToString() == v.Parameters["StyleName"] && Doc.Application.Selection.Range.ParagraphFormat.OutlineLevel.ToString() == v.Parameters["Level"])
                    {
                        v.bCorrect = true;
                    }
                }

                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordHeadingStyle() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordHeadingStyle() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordHeadingStyle() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordHeadingStyle() Exception Stacktrace: {e.StackTrace}");

            }

            return v.bCorrect;

        }
        /// <summary>
        /// Este método  marca como correcta la ejecución cuando el lenguaje de editor sea el mismo que tiene la variable Language
        /// </summary>
        /// <param name="v">Objeto LMSOValidation que contiene las opciones (parámetros) necesarios para la revisión</param>
        public bool FindMSWordLanguage(LMSOValidation v)
        {
            Application application = (Microsoft.Office.Interop.Word.Application)MSOfficeObj;
            // Documents[1] is the first open document; with none open this throws, because there
            // is no try.
            if (((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Range().OfType<Microsoft.Office.Interop.Word.Range>().FirstOrDefault(x => x.LanguageID.ToString() == v.Parameters["Language"]) != null)
            {
                v.bCorrect = true;
            }
            v.CloseExcelAfterFinish();

            return v.bCorrect;


        }
        /// <summary>
        /// Este método  marca como correcta la ejecución cuando el lenguaje del documento sea el mismo que tiene la variable Language
        /// </summary>
        /// <param name="v">v.</param>
        public bool FindMSWordLanguageDocument(LMSOValidation v)
        {
            try
            {
                // Every open document is checked, and a match in any of them counts.
                foreach (Document item in Doc.Application.Documents)
                {
                    if (item.Range().OfType<Microsoft.Office.Interop.Word.Range>().FirstOrDefault(x => x.LanguageID.ToString() == v.Parameters["Language"]) != null)
                    {
                        v.bCorrect = true;
                    }
                }

                v.CloseExcelAfterFinish();
            }
            catch (Exception e)
            {
                GenerateLogMessage($"FindMSWordLanguageDocument() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"FindMSWordLanguageDocument() Exception Source: {e.Source}");
                GenerateLogMessage($"FindMSWordLanguageDocument() Exception Message: {e.Message} ");
                GenerateLogMessage($"FindMSWordLanguageDocument() Exception Stacktrace: {e.StackTrace}");
            }

            return v.bCorrect;


        }
        /// <summary>
        /// Este metodo determina si un documento tiene determiando formato
        /// </summary>
        /// <param name="v">Objeto iMSOValidation con los parámetros necesarios.</param>
        public bool IsWordDocumentHasStyle(LMSOValidation v)
        {
            try
            {
                if (Doc.Styles.OfType<Microsoft.Office.Interop.Word.Style>().FirstOrDefault(x => x.NameLocal == v.Parameters["StyleName"]) != null)
                {
                    v.bCorrect = true;
                }
                else
                {
                    // The second check only runs when the optional key is present, so a missing
                    // key never throws here.
                    if (v.Parameters.ContainsKey("applyToAllOpenedDocs"))
                    {
                        if (v.Parameters["applyToAllOpenedDocs"] == "true" && Doc.Application.Documents.OfType<Document>().Any(d => d.Styles.OfType<Microsoft.Office.Interop.Word.Style>().FirstOrDefault(x => x.NameLocal == v.Parameters["StyleName"]) != null))
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                v.CloseExcelAfterFinish();

                return v.bCorrect;
            }
            catch (Exception e)
            {
                GenerateLogMessage($"IsWordDocumentHasStyle() Exception Type: {e.GetType()} ");
                GenerateLogMessage($"IsWordDocumentHasStyle() Exception Source: {e.Source}");
                GenerateLogMessage($"IsWordDocumentHasStyle() Exception Message: {e.Message} ");
                GenerateLogMessage($"IsWordDocumentHasStyle() Exception Stacktrace: {e.StackTrace}");
                // An exception always gives false here, unlike the other checks, which return
                // whatever bCorrect already held.
                return false;
            }

        }
        /// <summary>
        /// Es este método es igual al anterior pero evalua dos estilos
        /// </summary>
        /// <param name="v">Objeto iMSOValidation con los parámetros necesarios.</param>
        public bool IsWordStyleApplied2(LMSOValidation v)
        {
            Application application = (Microsoft.Office.Interop.Word.Application)MSOfficeObj;

            // Only the first open document is checked, no matter which one is active, and an empty
            // Documents collection throws because there is no try here.
            if (((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Styles.OfType<Microsoft.Office.Interop.Word.Style>().FirstOrDefault(x => x.NameLocal == v.Parameters["StyleName"]) != null)
            {
                v.bCorrect = true;
            }
            if (v.Parameters.ContainsKey("AppliedToAll"))
            {
                // Word collections start at 1, so the loops below run j from 1 through total
                // inclusive.
                string cant = ((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs.Count.ToString();
                int total = int.Parse(cant);
                int correccion = 0;
                // ValidateH1ToH6 needs every paragraph to carry one of the two styles; with 4
                // paragraphs, correccion has to reach 4.
                if (v.Parameters["ValidateStyles"] == "ValidateH1ToH6")
                {
                    int j = 1;
                    while (j <= total)
                    {
                        if (((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs[j].get_Style().NameLocal == v.Parameters["StyleName"] || ((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs[j].get_Style().NameLocal == v.Parameters["StyleName2"])
                        {
                            correccion = correccion + 1;
                        }
                        j++;
                    }
                    if (correccion == total)
                    {
                        // The result for the whole document goes to bAppliedToAllCorrect, which is
                        // separate from the bCorrect value this method returns.
                        v.bAppliedToAllCorrect = true;
                    }
                }
                else if (v.Parameters["ValidateStyles"] == "OR")
                {
                    int j = 1;
                    while (j <= total)
                    {
                        if (((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs[j].get_Style().NameLocal == v.Parameters["StyleName"] || ((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs[j].get_Style().NameLocal == v.Parameters["StyleName2"])
                        {
                            v.bAppliedToAllCorrect = true;
                            break;
                        }
                        j++;
                    }
                }
                else if (v.Parameters["ValidateStyles"] == "AND")
                {
                    int j = 1;
                    while (j <= total)
                    {
                        if (((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs[j].get_Style().NameLocal == v.Parameters["StyleName"])
                        {
                            correccion = correccion + 1;
                        }
                        if (((Microsoft.Office.Interop.Word.Document)application.Documents[1]).Paragraphs[j].get_Style().NameLocal == v.Parameters["StyleName2"])
                        {
                            correccion = correccion + 1;
                        }
                        j++;
                    }
                    if (correccion == total * 2)
                    {
                        v.bAppliedToAllCorrect = true;
                    }
                }
            }
            v.CloseExcelAfterFinish();

            return v.bCorrect;

        }
        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Este metodo es el encargado de verificar que una ruta exista
        /// </summary>
        /// <param name="path">Ruta</param>
        /// <param name="v">Objeto LMSOValidation con los parámetros necesarios </param>
        public bool CheckFolderExist(string path, LMSOValidation v)
        {
            // This is only a string comparison with the expected Path; it is exact and
            // case-sensitive, and it does not touch the file system.
            if (path == v.Parameters["Path"])
            {
                v.bCorrect = true;
            }

            return v.bCorrect;
        }
        /// <summary>
        /// Este método se encarga de insertar en el documento una línea de código con el diseño y la
        /// plantilla especificada
        /// </summary>
        /// <param name="vOpen">Objeto LMSOValidation que contiene los parámetros necesarios</param>
        /// <param name="vTemplates">Lista de plantillas</param>
        public void CheckWordAndInsert(LMSOValidation vOpen, List<LMSOTemplates> vTemplates)
        {
            // The null check and ContainsKey run first, so bool.Parse only sees an existing
            // "sFound" value; any value other than "true" or "false" makes bool.Parse throw, and
            // this method has no catch.
            bool CheckDocument = vTemplates != null && vOpen.Parameters.ContainsKey("sFound") && bool.Parse(vOpen.Parameters["sFound"]);
            if (CheckDocument)
            {
                foreach (LMSOTemplates item in vTemplates)
                {
                    // A template without a link is treated as an empty string, so the comparison
                    // below never runs on null.
                    string TemplateAux2 = item.sLink != null ? item.sLink : "";
                    string design2 = vOpen.Parameters["DesignSet"];

                    Microsoft.Office.Interop.Word.Document DOC = Doc;

                    // The link is matched to TemplateToOpen without regard to case.
                    if (TemplateAux2.Equals(vOpen.Parameters["TemplateToOpen"], StringComparison.OrdinalIgnoreCase))
                    {

                        if (DOC.get_AttachedTemplate() != null)
                        {
                            Microsoft.Office.Interop.Word.Template AttachTemplate2 = Doc.get_AttachedTemplate();
                            // string.Compare is case- and culture-sensitive, and 0 means the two
                            // design names are equal.
                            bool isdesignname2 = 0 == string.Compare(AttachTemplate2.DesignFullName, design2);

                            if (isdesignname2)
                            {
                                vOpen.Parameters["sTemplateAdded"] = "true";
                            }
                        }
                        // The marker file and the success flag are written once, for the first
                        // matching template only, whether or not the design name matched.
                        vOpen.WriteMemoToFile("Ready");
                        vOpen.bCorrect = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Este método se encarga de cerrar Excel cuando Word, PowerPoint u otro ya se encuentran abiertos.
        /// </summary>
        /// <param name="v">Obtect lMSOValidation que contiene los parámetros necesarios</param>
        public void CheckExcelAndWord(LMSOValidation v)
        {
            // Exam files whose name contains "lmso7", in any letter case, never close Excel here.
            if (!v.sExamFileName.ToLower().Trim().Contains("lmso7"))
            {
                if (v.Parameters.ContainsKey("AlreadyOpened") && v.Parameters["AlreadyOpened"] == "TRUE")
                {
                    LMSOWord.CloseExcelWorkbooksForExam();
                }
            }
        }
        /// <summary>
        /// Este método es muy importante puesto que este se encarga de que aquellos exámenes que se
        /// encuentran en donde la temática es el de Office 365 Access, Office 365 Powerpoint, Office 365
        /// y Office 365 puedan ser abiertos de forma correcta
        /// </summary>
        /// <param name="nameApplication">Nombre de la aplicación</param>
        /// <param name="v">Objeto LMSOValidation con los parámetros necesarios</param>
        public void LMSO365Fix(string nameApplication, LMSOValidation v)
        {
            // Previous Office apps are closed unless the exam says the document is already open
            // and the application is Word; both conditions have to hold to keep them open.
            bool readopenedMSWord = (v.Parameters.ContainsKey("AlreadyOpened") && v.Parameters["AlreadyOpened"] == "TRUE") && v.sApplication.ToLower().Contains("word");
            if (!readopenedMSWord)
            {
                ProcessValidationHelper.ClosePreviousOfficeApp(v.sApplication);
            }
        }
        /// <summary>
        /// Este método se encarga de buscar dentro del editor de macros (Visual Basic Editor) el código
        /// que se agregó.
        /// </summary>
        /// <param name="v">Objeto LMSOValidation con los parámetros necesarios</param>
        /// <returns>bool</returns>
        public bool FindVBProjectComment(LMSOValidation v)
        {
            Application application = (Microsoft.Office.Interop.Word.Application)MSOfficeObj;

            // Word only gives access to VBE.VBProjects when programmatic access to the VBA project
            // is allowed; without it this call throws, and nothing in this method catches it.
            foreach (dynamic project in ((Application)application).VBE.VBProjects)
            {
                if (project != null)
                {
                    foreach (dynamic cc in project.VBComponents)
                    {
                        if (cc.CodeModule != null)
                        {
                            // Any error while reading a component is ignored, so a missing
                            // component or an unreadable module just leaves bCorrect as it was.
                            try
                            {
                                if (cc.CodeModule.CountOfLines > 0)
                                {
                                    // This always reads the component named in the parameters, not
                                    // cc, from line 1 through its last line, so the full module
                                    // text is searched.
                                    String code = project.VBComponents.Item(v.Parameters["Component"]).CodeModule.Lines(1, project.VBComponents.Item(v.Parameters["Component"]).CodeModule.CountOfLines).ToString().Trim();
                                    if (!string.IsNullOrEmpty(code) && code.Contains(v.Parameters["Component"]))
                                    {
                                        if (code.Contains(v.Parameters["CommentMacro"]) && code.Contains(v.Parameters["LineRecord1"]) && code.Contains(v.Parameters["LineRecord2"]))
                                        {
                                            v.bCorrect = true;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }

            return v.bCorrect;


        }
    }



}
