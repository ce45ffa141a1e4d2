/*
 * Runs validation checks against the active Word document, each driven by string parameters that
 * an LMSOValidation carries. Every public check reads its expected values from v.Parameters, walks
 * one document collection (shapes, paragraphs, tables or content controls) and records the outcome
 * in v.bCorrect. Only DetectStyleParagraphs clears the flag first, and only the content control
 * checks set it back to false, so in the other checks a value already in the flag stays when
 * nothing matches. The private helpers fold accented vowels before a substring test, and TetxtClip
 * copies clipboard text into the parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WORD = Microsoft.Office.Interop.Word;
using MGXL = System.Windows.Media;
using System.Threading;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using INTEROP = System.Runtime.InteropServices;
using LMSOEnums;
using LMSOHelpers;
using LMSOffice.Properties;

namespace LMSOffice
{
    public partial class LMSOWord : LMSOOfficeApp
    {
        #region  MEDICIONES 

        /// <summary>
        /// Passes when any floating or inline shape's height matches the "Height" parameter, or
        /// when that parameter is "None" in any case and at least one shape exists. The number of
        /// decimals handed to ConvertUnists is the count of characters after the first dot, so
        /// "12.50" gives 2 and "12" gives 0, and its result must equal the parameter string
        /// exactly.
        /// </summary>
        public void DetectMeasurePicture(LMSOValidation v)
        {
            WORD.Document document = (WORD.Document)f.ActiveDocument;
            string medida = v.Parameters["Height"];

            // Each collection has its own try, so an exception while reading floating shapes still
            // lets inline shapes be checked, and a match found before the exception is kept.
            try
            {
                foreach (WORD.Shape sh in document.Shapes)
                {
                    if (medida.ToUpper().Equals("None".ToUpper()) ||
                        ConvertUnists(sh.Height, medida.IndexOf('.') > -1 ? medida.Substring(medida.IndexOf('.') + 1).Count() : 0).Equals(medida))
                        v.bCorrect = true;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                foreach (WORD.InlineShape ish in document.InlineShapes)
                {
                    if (medida.ToUpper().Equals("None".ToUpper()) ||
                        ConvertUnists(ish.Height, medida.IndexOf('.') > -1 ? medida.Substring(medida.IndexOf('.') + 1).Count() : 0).Equals(medida))
                        v.bCorrect = true;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Passes when any paragraph that has KeepTogether set starts with the
        /// "ParagraphStartsWith" text; Word reports a true setting as -1.
        /// </summary>
        public static void ParagraphStartWith(LMSOValidation v)
        {
            WORD.Document document = (WORD.Document)f.ActiveDocument;

            foreach (WORD.Paragraph paragraph in document.Paragraphs)
            {
                if(paragraph.KeepTogether.ToString() == "-1")
                {
                    // The raw range text is tested without trimming, so leading spaces or tabs in
                    // the paragraph prevent a match.
                    if (paragraph.Range.Text.StartsWith(v.Parameters["ParagraphStartsWith"]))
                    {
                        v.bCorrect = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fails unless the style named in "StyleName" exists and the first paragraph whose trimmed
        /// text starts with "StartsWith" uses it.
        /// </summary>
        public static void DetectStyleParagraphs(LMSOValidation v)
        {
            v.bCorrect = false;

            WORD.Document document = (WORD.Document)f.ActiveDocument;
            WORD.Style style = document.Styles.Cast<WORD.Style>().FirstOrDefault(x=>x.NameLocal == v.Parameters["StyleName"]);

            if (style != null)
            {
                foreach (WORD.Paragraph par in document.Paragraphs)
                {
                    if (par.Range.Text.Trim().StartsWith(v.Parameters["StartsWith"]))
                    {
                        if (((WORD.Style)par.Style).NameLocal == style.NameLocal)
                        {
                            v.bCorrect = true;
                        }
                        // The loop stops at the first paragraph with that prefix whether or not
                        // its style matched, so later paragraphs with the same prefix are never
                        // checked.
                        break;
                    }
                }
            }
        }

        #region DETECT TABLE PROPERTIES
        /// <summary>
        /// Passes when some table whose first cell starts with "StartsWith" has a title and
        /// description starting with the expected text (trimmed, ignoring case), and its row
        /// alignment and text wrapping, in their ToString form, equal the "AlignTable" and
        /// "WrapTable" parameters.
        /// </summary>
        public static void DetectTableProperties(LMSOValidation v)
        {
            foreach (WORD.Table table in f.ActiveDocument.Tables)
            {
                if (table.Cell(1, 1).Range.Text.StartsWith(v.Parameters["StartsWith"]))
                {
                    if (table.Title != null && table.Descr != null && table.Rows != null)
                    {
                        if (table.Title.Trim().StartsWith(v.Parameters["TitleTable"].Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            if (table.Descr.Trim().StartsWith(v.Parameters["DescriptionTable"].Trim(), StringComparison.OrdinalIgnoreCase))
                            {
                                if (table.Rows.Alignment.ToString() == v.Parameters["AlignTable"])
                                {
                                    if (table.Rows.WrapAroundText.ToString() == v.Parameters["WrapTable"])
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region CONTENT CONTROL
        /// <summary>
        /// Looks for a content control whose Type name and Tag equal the parameters and whose list
        /// holds more than one entry, then compares its non-empty entry texts with the
        /// '|'-separated "ElementListOfControlsContent".
        /// </summary>
        public static void DetectContentControl(LMSOValidation v)
        {
            WORD.Document document = (WORD.Document)f.ActiveDocument;

            foreach (WORD.ContentControl control in document.ContentControls)
            {
                if (control.Type.ToString() == v.Parameters["ControlContentType"])
                {
                    if (control.Tag == v.Parameters["TagName"])
                    {
                        if (control.DropdownListEntries != null && control.DropdownListEntries.Count > 1)
                        {
                            List<string> items = (from WORD.ContentControlListEntry xEntry in control.DropdownListEntries
                                                  select xEntry.Text into x
                                                  where !string.IsNullOrEmpty(x)
                                                  select x).ToList();

                            List<string> elements = new List<string>(v.Parameters["ElementListOfControlsContent"].Split('|'));

                            // Membership is only tested from entries into the expected list,
                            // together with equal counts, so entries "A","A" against "A|B" pass.
                            // Split keeps empty pieces, so "A||B" counts three elements.
                            if (items.Count > 0 && items.Count == elements.Count)
                            {
                                v.bCorrect = true;

                                foreach (var item in items)
                                {
                                    if (!elements.Contains(item))
                                    {
                                        v.bCorrect = false;
                                        // The first entry missing from the expected list ends the
                                        // whole scan with a fail, even if a later control would
                                        // have matched.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like DetectContentControl, except that entries starting with "-" are left out
        /// before the count and membership comparison.
        /// </summary>
        public static void DetectContentControls(LMSOValidation v)
        {
            WORD.Document document = (WORD.Document)f.ActiveDocument;

            foreach (WORD.ContentControl control in document.ContentControls)
            {
                if (control.Type.ToString() == v.Parameters["ControlContentType"])
                {
                    if (control.Tag == v.Parameters["TagName"])
                    {
                        if (control.DropdownListEntries != null && control.DropdownListEntries.Count > 1)
                        {
                            List<string> items = (from WORD.ContentControlListEntry xEntry in control.DropdownListEntries
                                                  select xEntry.Text into x
                                                  where !string.IsNullOrEmpty(x) && !x.StartsWith("-")
                                                  select x).ToList();

                            List<string> elements = new List<string>(v.Parameters["ElementListOfControlsContent"].Split('|'));

                            if (items.Count > 0 && items.Count == elements.Count)
                            {
                                v.bCorrect = true;

                                foreach (var item in items)
                                {
                                    if (!elements.Contains(item))
                                    {
                                        v.bCorrect = false;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region METODOS AUXILIARES PARA ESTILO LISTA #BULLETS
        /// <summary>
        /// Stores the current clipboard text in the "TetxtClip" parameter.
        /// </summary>
        public static void TetxtClip(LMSOValidation v)
        {
            Thread clipboardThread = new Thread(() =>
            {
                v.Parameters["TetxtClip"] = Clipboard.GetText();
            });
            // The WPF Clipboard needs a single-threaded apartment, so the read runs on a new STA
            // thread and Join blocks until the text has been stored.
            clipboardThread.SetApartmentState(ApartmentState.STA);
            clipboardThread.Start();
            clipboardThread.Join();
        }
        #endregion

        #region METODOS AUXILIARES  
       /// <summary>
       /// Replaces lowercase á, é, í, ó and ú with plain vowels, lowercases the result and reports
       /// whether it contains "ninguna". For example, "Ningúna" becomes "ninguna" and returns true.
       /// </summary>
       private static bool GetTangoAcents(string letra)
        {
            string nuevacadena = string.Empty;

            letra.ToList().ForEach(letrer =>
            {
                char[] acent = new char[] { 'á', 'é', 'í', 'ó', 'ú' };

                #region Remplace Latir Letters
                Array.ForEach<char>(acent, acento =>
                {
                    if (letrer.Equals(acento))
                    {
                        // Reassigning the lambda parameter only changes this character's local
                        // copy, which is then appended below.
                        letrer = new char[] { 'a', 'e', 'i', 'o', 'u' }[Array.IndexOf(acent, acento)];
                    }
                });
                #endregion
                nuevacadena += letrer.ToString();
            });
            return nuevacadena.ToLower().Contains("ninguna");
            
        }
       /// <summary>
       /// Uses the same vowel folding and lowercasing as GetTangoAcents but tests for "true", so
       /// "True" or "TRUE" returns true.
       /// </summary>
       private static bool GetTangoAcentsImagen(string letra)
       {
           string nuevacadena = string.Empty;

           letra.ToList().ForEach(letrer =>
           {
               char[] acent = new char[] { 'á', 'é', 'í', 'ó', 'ú' };

               #region Remplace Latir Letters
               Array.ForEach<char>(acent, acento =>
               {
                   if (letrer.Equals(acento))
                   {
                       letrer = new char[] { 'a', 'e', 'i', 'o', 'u' }[Array.IndexOf(acent, acento)];
                   }
               });
               #endregion
               nuevacadena += letrer.ToString();
           });
           return nuevacadena.ToLower().Contains("true");

       }
        #endregion
    }
}
