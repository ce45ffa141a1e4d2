/*
 * Runs one of many checks against the Word document in wordDoc or the Word application in word,
 * chosen by v.WordValidation, and reports success by setting v.bCorrect. Inputs come from
 * v.Parameters, a map from string keys to string values. Several checks also keep counters,
 * baselines and phase markers in that map, so a result can depend on what earlier calls for the
 * same validation left there. Some checks run in two phases: they first wait for a condition, note
 * it in v.Parameters or by clearing v.bAsynchronousValidation, and only test the real result on
 * later calls. Many branches only set bCorrect to true, while others assign the outcome and can
 * turn it back to false; failures are reported as Fatal through LMSO_ValidationPerformed_Event,
 * except two COM error codes that are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Newtonsoft.Json;

using Microsoft.Win32;
using Microsoft.Office.Interop.Word;

using LMSOEnums;
using LMSOHelpers;
using IxroNo;

namespace LMSOffice
{
    /// <summary>
    /// LMSOWord class for Word Wizard
    /// </summary>
    public partial class LMSOWord : LMSOOfficeApp
    {
        #region Validations

        /// <summary>
        /// Validation group #4
        /// </summary>
        /// <param name="Question">Question being validated</param>
        /// <param name="v">Validation</param>
        private void LMSOWord_Validate4(LMSOQuestions Question, LMSOValidation v)
        {
            // Declared outside the try so each catch block can use it in its error message. Both
            // handlers assign it from v.WordValidation in their argument lists, so the message
            // names the validation even when the exception came before the assignment below.
            LMSOWordVal codeV;
            try
            {
                // The code is read once and the else-if chain compares against it, so exactly one
                // branch runs per call. A code with no branch in the chain leaves bCorrect
                // untouched and reports nothing.
                codeV = v.WordValidation;

                if (codeV == LMSOWordVal.WordIsThemeApplied)
                {
                    // Validation of New Theme
                    if (wordDoc != null)
                    {
                        // The check looks at the application-wide Templates collection, not at a
                        // per-document one, and only when it holds more than one entry. With a
                        // single loaded template the branch cannot pass, even if that template's
                        // name matches.
                        if (word.Templates.Count > 1)
                        {
                            foreach (Microsoft.Office.Interop.Word.Template t in word.Templates)
                            {
                                // The first template whose Name begins with TemplateName passes.
                                // StartsWith here is culture-sensitive and case-sensitive, so a
                                // template named 'Mytheme' does not match a TemplateName of
                                // 'MyTheme'.
                                if (t.Name.StartsWith(v.Parameters["TemplateName"]))
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsTemplateParagraph)
                {
                    // Validation and view of additional paragraphs inserted in the third party template                        
                    if (wordDoc != null)
                    {
                        // Counting paragraphs below the marker paragraph needs at least two
                        // paragraphs. With one paragraph nothing is counted and the stored
                        // baseline stays as it was.
                        if (wordDoc.Paragraphs.Count > 1)
                        {
                            // The three bookkeeping keys are created together on the first call,
                            // so the presence of ContP implies that TotPar and ParEncontrado exist
                            // too. TotPar starts empty, which means no baseline has been taken
                            // yet.
                            if (!v.Parameters.Keys.Contains("ContP"))
                            {
                                v.Parameters.Add("ContP", ""); // Counter for identifying the paragraphs located below the “PARA” paragraph
                                v.Parameters.Add("TotPar", ""); // variable that stores the last result stored in ContP
                                v.Parameters.Add("ParEncontrado", ""); // Identify if the paragraph "PARA" is found, whose content is specified in BelowWord
                            }
                            // The count and the found flag are reset on every call, so each call
                            // recounts from scratch, while TotPar keeps the baseline from earlier
                            // calls.
                            v.Parameters["ContP"] = "0"; // Assign the value 0
                            v.Parameters["ParEncontrado"] = "NO"; // Assign the value NO
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                            {
                                // Once the marker has been seen, every later paragraph is counted.
                                // The marker paragraph itself is not counted, because the flag is
                                // only set in the else branch of that same iteration.
                                if (v.Parameters["ParEncontrado"] == "YES") // YES the “PARA” paragraph was found
                                {
                                    v.Parameters["ContP"] = (1 + int.Parse(v.Parameters["ContP"])).ToString(); //Count the paragraphs located after the “Para” paragraph
                                }
                                else
                                {
                                    // BelowWord is matched against the start of the raw paragraph
                                    // text, without trimming, so leading spaces or tabs prevent a
                                    // match. If no paragraph matches, ContP stays at 0 and no
                                    // baseline is taken.
                                    if (p.Range.Text.StartsWith(v.Parameters["BelowWord"])) //Start content in Paragraph "Para"
                                    {
                                        v.Parameters["ParEncontrado"] = "YES";
                                    }

                                }
                            }
                            // The first call that finds paragraphs below the marker stores their
                            // number as the baseline and does not pass. Example: paragraphs
                            // 'Title', 'PARA text', 'a', 'b' give ContP 2, so TotPar becomes 2.
                            if (v.Parameters["TotPar"] == "" && v.Parameters["ContP"] != "0")
                            {
                                v.Parameters["TotPar"] = v.Parameters["ContP"]; // Store the total number of paragraphs located below the “PARA” paragraph
                            }
                            else if (v.Parameters["TotPar"] != "" && int.Parse(v.Parameters["ContP"]) == int.Parse(v.Parameters["TotPar"]) + int.Parse(v.Parameters["NumParag"]))
                            {
                                v.bCorrect = true; // Can validate with the specified number of new paragraphs in this validation
                            }
                            else if (v.Parameters["TotPar"] != "" && int.Parse(v.Parameters["TotPar"]) > int.Parse(v.Parameters["ContP"]))
                            {
                                v.Parameters["TotPar"] = v.Parameters["ContP"];
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordFileProperties)
                {
                    // Edit document properties
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("Estatus"))
                        {
                            v.Parameters.Add("Estatus", "");
                        }
                        // The property is only read while the command bar named 'Property Editor'
                        // is visible. While that bar is hidden, bCorrect keeps the value it had.
                        if (wordDoc.CommandBars["Property Editor"].Visible == true)
                        {
                            try
                            {
                                // PropertiD names the built-in property to read. The check passes
                                // when its value begins with ValueProp, compared case-sensitively
                                // under the current culture.
                                v.bCorrect = LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties, 
                                    v.Parameters["PropertiD"])
                                        .StartsWith(v.Parameters["ValueProp"]);
                            }
                            catch (Exception)
                            {
                                // Any exception while reading or comparing the property becomes a
                                // failed check here. It therefore never reaches the outer handlers
                                // and is not reported as Fatal.
                                v.bCorrect = false;
                            }

                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordSavePathInTemplates)
                {
                    // Save Theme in templates folders
                    if (!v.Parameters.Keys.Contains("RutaTem")) // RutaTem variable created
                    {
                        // The templates folder is read from the current user's Word options key,
                        // once per validation, and cached in RutaTem. If the key or the
                        // PersonalTemplates value is missing, RutaTem is the user's Templates
                        // folder below the application data folder.
                        string sRutaTemplates = "Software\\Microsoft\\Office\\15.0\\Word\\Options";
                        string sRutaTemplatesValue = "Microsoft\\Templates";
                        using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(sRutaTemplates, true))
                        {
                            if (regKey != null)
                            {
                                sRutaTemplatesValue = (string)regKey.GetValue("PersonalTemplates", sRutaTemplatesValue); // Get The path with the environment variable!!
                            }
                        }
                        // RutaTemFinal is created empty next to RutaTem, so that the indexer
                        // assignment below can overwrite it on this call and on every later call.
                        v.Parameters.Add("RutaTem", sRutaTemplatesValue);
                        v.Parameters.Add("RutaTemFinal", "");
                    }
                    // Concatenates the path, the theme name and the theme extension that is going to be saved
                    v.Parameters["RutaTemFinal"] = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), v.Parameters["RutaTem"], v.Parameters["ThemeName"] + ".dotx");
                    // Only the existence of the file is tested. This branch does not look at
                    // wordDoc, so it can pass even when no document is open.
                    if (System.IO.File.Exists(v.Parameters["RutaTemFinal"]))
                    {
                        v.bCorrect = true;
                    }
                }
                else if (codeV == LMSOWordVal.WordParagraphsCheck)
                {
                    // Check paragraphs starting with
                    if (wordDoc != null)
                    {
                        // An empty document is skipped, and the counter below is not touched.
                        if (wordDoc.Paragraphs.Count > 0)
                        {
                            if (!v.Parameters.Keys.Contains("AuxParag"))
                            {
                                v.Parameters.Add("AuxParag", "");
                            }
                            // AuxParag is the index of the next expected entry. It is reset on
                            // each call, so all entries must be found in a single pass over the
                            // current document.
                            v.Parameters["AuxParag"] = "0";
                            // The result goes into the shared ValuesSplit field, which other
                            // branches also overwrite, so it only holds this entry list for the
                            // rest of this call.
                            ValuesSplit = LMSOSysTools.GetStringSplit(v.Parameters["Paragraps"]); // Get the list to verify, which was provided in the question. "|"

                            // With fewer paragraphs than expected entries the branch cannot pass,
                            // so the paragraph loop is skipped.
                            if (wordDoc.Paragraphs.Count >= ValuesSplit.Count())
                            {
                                foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                                {
                                    // Each entry has the form 'start-end'. The entry at index
                                    // AuxParag is the one currently sought, so the entries must
                                    // appear in the document in the order given. Paragraphs that
                                    // do not match are skipped without resetting progress.
                                    string[] v1 = ValuesSplit[int.Parse(v.Parameters["AuxParag"])].Split(new char[] { '-' }); // You get each paragraph in the question is separated by "-"
                                    // An entry without a hyphen never matches, because v1 then has
                                    // one element. The paragraph text is trimmed before the start
                                    // and end tests, which ignore case. Example: entries
                                    // 'Intro-today.|Close-soon.' and paragraphs 'Intro ...
                                    // today.', 'Other', 'Close ... soon.' move AuxParag to 1 at
                                    // the first paragraph and to 2 at the third.
                                    if (v1.Count() > 1 && p.Range.Text.Trim().StartsWith(v1[0],StringComparison.OrdinalIgnoreCase) && p.Range.Text.Trim().EndsWith(v1[1], StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Start for paragraphs validation, counter validates
                                        v.Parameters["AuxParag"] = (1 + int.Parse(v.Parameters["AuxParag"])).ToString();
                                    }
                                    // This is tested after every paragraph, and the loop stops as
                                    // soon as all entries are matched. Without the break, the next
                                    // iteration would index ValuesSplit at its length and throw.
                                    if (int.Parse(v.Parameters["AuxParag"]) == ValuesSplit.Count())
                                    {
                                        // Validation is correct
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckMoveParagraph)
                {
                    // Validation and placement of a new paragraph
                    if (wordDoc != null)
                    {
                        if (wordDoc.Paragraphs.Count > 0)
                        {
                            // StartPar and Endpsrt are split from NewParag on the first call only
                            // and are kept afterwards. NewParag must give at least two pieces, the
                            // start text and the end text of the moved paragraph, or
                            // ValuesSplit[1] throws.
                            if (!v.Parameters.Keys.Contains("AuxVal"))
                            {
                                ValuesSplit = LMSOSysTools.GetStringSplit(v.Parameters["NewParag"]);
                                v.Parameters.Add("AuxVal", "");
                                v.Parameters.Add("StartPar", ValuesSplit[0]);// Start paragraph to verify
                                v.Parameters.Add("Endpsrt", ValuesSplit[1]); // End paragraph to verify        

                            }
                            // AuxVal counts the paragraphs visited so far. Word's Paragraphs
                            // collection is 1-based, so Paragraphs[AuxVal] is the paragraph just
                            // before p. The test against '0' skips the first paragraph, which has
                            // no predecessor.
                            v.Parameters["AuxVal"] = "0";
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                            {
                                // Passes when a paragraph starting with BeforeP, ignoring case,
                                // directly follows the moved paragraph. The moved paragraph's
                                // trimmed text must start with StartPar and end with Endpsrt, both
                                // case-sensitive. Example: for paragraphs 'Moved text end.' and
                                // 'Before here', the second iteration reads Paragraphs[1] and
                                // passes.
                                if (p.Range.Text.StartsWith(v.Parameters["BeforeP"], StringComparison.OrdinalIgnoreCase) && v.Parameters["AuxVal"] != "0" && wordDoc.Paragraphs[int.Parse(v.Parameters["AuxVal"])].Range.Text.Trim().StartsWith(v.Parameters["StartPar"]) && wordDoc.Paragraphs[int.Parse(v.Parameters["AuxVal"])].Range.Text.Trim().EndsWith(v.Parameters["Endpsrt"]))
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                                // Advanced at the end of each iteration, so it equals the 1-based
                                // index of the current paragraph when the next paragraph is
                                // tested.
                                v.Parameters["AuxVal"] = (1 + int.Parse(v.Parameters["AuxVal"])).ToString();
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckParagrapsStartAt)
                {
                    // Check paragraph change in word document (text replace)!!
                    if (wordDoc != null)
                    {
                        if (wordDoc.Paragraphs.Count > 0)
                        {

                            // Both keys are created once and are then overwritten for each
                            // paragraph that qualifies, so they only hold the most recent
                            // comparison.
                            if (!v.Parameters.Keys.Contains("AuxPara")) // If the key AuxPara doesn’t exist…
                            {
                                v.Parameters.Add("AuxPara", "");
                                v.Parameters.Add("AuxBusca", "");
                            }

                            foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs) // iterate over the paragraphs
                            {
                                // StartPa selects the paragraph to inspect by its unchanged
                                // opening text, compared while ignoring case. Several paragraphs
                                // may qualify, and each one is tested until one passes.
                                if (p.Range.Text.StartsWith(v.Parameters["StartPa"], StringComparison.OrdinalIgnoreCase)) // Indicates the paragraph to verify (in this field is preceded by the original text or “Before”)
                                {
                                    // Spaces are removed from both sides, so differences in
                                    // spacing around the inserted text do not matter. Other
                                    // whitespace, such as tabs, is kept.
                                    v.Parameters["AuxPara"] = p.Range.Text.Replace(" ", ""); // Get the paragraph drops the spaces
                                    // The expected text is BeforeWord followed directly by
                                    // NewText. Example: BeforeWord 'the old' and NewText 'house'
                                    // give 'theoldhouse', which must occur in the paragraph once
                                    // its spaces are removed.
                                    v.Parameters["AuxBusca"] = (v.Parameters["BeforeWord"].Replace(" ", "")) + (v.Parameters["NewText"].Replace(" ", "")); // Replace (old) by (new)
                                    // IndexOf must be greater than 0, so the combined text has to
                                    // begin after the first character of the paragraph; a match at
                                    // position 0 counts as a failure. The search is case-sensitive
                                    // and culture-sensitive.
                                    v.bCorrect = (v.Parameters["AuxPara"].IndexOf(v.Parameters["AuxBusca"])) > 0;// If the replace is correct…
                                    if (v.bCorrect)
                                    {
                                        break;
                                    }
                                }
                            }

                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordSaveInProject)
                {
                    // Save the Word file as "SaveMyProject.docx" in the project files; As it always validates (since you are saving all the time), verify that the documents are properly addressed
                    if (wordDoc != null && word != null)
                    {
                        // Any exception in this check is swallowed. It leaves bCorrect unchanged
                        // and is never reported as Fatal.
                        try
                        {
                            Microsoft.Office.Interop.Word.Document wDoc = (word.Application.ActiveDocument != null) ? wordDoc : word.Application.ActiveDocument;
                            // Passes when the full path contains NewName, ignoring case, after its
                            // first character, and also contains sMyProjectsFilesPath, compared
                            // case-sensitively. Example: with NewName 'SaveMyProject', a FullName
                            // under the project files path ending in 'SaveMyProject.docx' passes.
                            if (wDoc.FullName != null &&
                                (wDoc.FullName.IndexOf(v.Parameters["NewName"], StringComparison.OrdinalIgnoreCase)) > 0
                                && (wDoc.FullName.IndexOf(sMyProjectsFilesPath) >= 0))
                            {
                                v.bCorrect = true;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckCorrectParagrap)
                {
                    //it is verified where the new paragraph is placed
                    if (wordDoc != null && wordDoc.Paragraphs.Count > 0)
                    {
                        // The first paragraph whose trimmed text both starts with StartParagraph
                        // and ends with EndParagraph passes. Both tests are case-sensitive and
                        // look only at the paragraph's own text.
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            if (p.Range.Text.Trim().StartsWith(v.Parameters["StartParagraph"]) // It tells us where the paragraph where it was written starts!!
                                && p.Range.Text.Trim().EndsWith(v.Parameters["EndParagraph"]) // It tells us where the paragraph ends where it was written!!
                                )
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCopyAndPaste)
                {
                    // Copy and paste some text
                    int iAuxCont;
                    // ContainsText is checked before anything is read. With no text on the
                    // clipboard, the step counter stays as it is.
                    if (wordDoc != null && System.Windows.Clipboard.ContainsText(System.Windows.TextDataFormat.Text))
                    {
                        // AuxCont counts how many entries of TextsCopy have been seen on the
                        // clipboard so far. It is created once and never reset here, so progress
                        // carries over between calls.
                        if (!v.Parameters.Keys.Contains("AuxCont"))
                        {
                            v.Parameters.Add("AuxCont", "0");
                        }
                        ValuesSplit = LMSOSysTools.GetStringSplit(v.Parameters["TextsCopy"]);
                        string sClipboard = "";
                        // The clipboard is read through the Dispatcher of winQuestions. Invoke
                        // runs the lambda on the thread that owns that window and blocks until it
                        // finishes, so sClipboard is set before the next line runs.
                        winQuestions.Dispatcher.Invoke(new System.Action(() => { sClipboard = Clipboard.GetText(); })); //Read the Clipboard
                        sClipboard = sClipboard.Trim();
                        iAuxCont = int.Parse(v.Parameters["AuxCont"]);
                        // At most one entry advances per call, and only the entry at the current
                        // position is sought, so the texts must be copied in the listed order.
                        // Example: TextsCopy 'alpha|beta' needs one call that finds 'alpha' on the
                        // clipboard and a later call that finds 'beta'. The bound check keeps a
                        // finished counter from indexing past the list.
                        if (iAuxCont < ValuesSplit.Count() && sClipboard.IndexOf(ValuesSplit[iAuxCont]) >= 0)
                        {
                            v.Parameters["AuxCont"] = (1 + int.Parse(v.Parameters["AuxCont"])).ToString();
                        }
                        // Once the counter equals the number of entries, this also holds on every
                        // later call, because the counter no longer moves.
                        if (int.Parse(v.Parameters["AuxCont"]) == ValuesSplit.Count())
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordPasteInDoc)
                {
                    // Validate that the indicated text exists in the clipboard and in the document.
                    int iAuxCont;
                    if (wordDoc != null && System.Windows.Clipboard.ContainsText(System.Windows.TextDataFormat.Text))
                    {
                        if (!v.Parameters.Keys.Contains("AuxCont")) // If the key AuxPara doesn’t exist
                        {
                            // The three keys are created together on the first call. TetxtClip and
                            // TExtDoc are overwritten on each call with the latest clipboard and
                            // document text, while AuxCont carries progress forward.
                            v.Parameters.Add("AuxCont", "0");
                            v.Parameters.Add("TetxtClip", "");
                            v.Parameters.Add("TExtDoc", "");
                        }

                        // The whole document text is read on each call, so the pasted entry may
                        // appear anywhere in it.
                        v.Parameters["TExtDoc"] = (wordDoc.Content.Text);
                        ValuesSplit = LMSOSysTools.GetStringSplit(v.Parameters["PasteTExt"]);
                        winQuestions.Dispatcher.Invoke(new System.Action(() => { v.Parameters["TetxtClip"] = Clipboard.GetText(); })); //Read the Clipboard

                        v.Parameters["TetxtClip"] = (v.Parameters["TetxtClip"].Trim());
                        iAuxCont = int.Parse(v.Parameters["AuxCont"]);
                        // As in the copy check, one entry advances per call and only in list
                        // order. Here the entry must be found both in the trimmed clipboard text
                        // and in the document, and both searches are case-sensitive. Example:
                        // PasteTExt 'alpha|beta' passes on the call where 'beta' is in both, after
                        // an earlier call matched 'alpha'.
                        if (iAuxCont < ValuesSplit.Count() && v.Parameters["TetxtClip"].IndexOf(ValuesSplit[iAuxCont]) >= 0
                            && v.Parameters["TExtDoc"].IndexOf(ValuesSplit[iAuxCont]) >= 0)
                        {
                            v.Parameters["AuxCont"] = (1 + int.Parse(v.Parameters["AuxCont"])).ToString();
                        }
                        if (int.Parse(v.Parameters["AuxCont"]) == ValuesSplit.Count())
                        {
                            // Validación correcta
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckStyles)
                {
                    // Validate that the styles have been applied in the word document
                    if (wordDoc != null)
                    {
                        // Styles is a '|'-separated list of 'text/style' pairs. maxCont is the
                        // number of pairs, and ccontStyle counts matching paragraphs over the
                        // whole pass.
                        string[] vSplit = (v.Parameters["Styles"].Split(new char[] { '|' }));
                        int ccontStyle = 0;
                        int maxCont = vSplit.Length;
                        foreach (Microsoft.Office.Interop.Word.Paragraph Parag in wordDoc.Paragraphs)
                        {
                            string sText = Parag.Range.Text.Trim(); // Get the text of the paragraphs that the student is writing
                            // get_Style returns the paragraph's style as an object, which is cast
                            // to Style so that NameLocal, the localized name, can be read. This
                            // name must equal the configured one exactly.
                            Microsoft.Office.Interop.Word.Style styleName = (Microsoft.Office.Interop.Word.Style) Parag.get_Style();
                            foreach (var cs in vSplit)
                            {
                                // The shared ValuesSplit field is overwritten for each pair. A
                                // pair without '/' has no second element and throws, which ends in
                                // the general handler.
                                ValuesSplit = cs.Split(new Char[] { '/' });
                                // A paragraph counts once, for the first pair whose text it starts
                                // with, ignoring case, and whose style name matches. Two
                                // paragraphs that match the same pair are counted twice.
                                if (sText.StartsWith(ValuesSplit[0].Trim(), StringComparison.OrdinalIgnoreCase) && styleName.NameLocal == ValuesSplit[1])
                                {
                                    ccontStyle = ccontStyle + 1;
                                    break;
                                }
                            }
                            // Assigned after each paragraph, so the check passes as soon as the
                            // number of matching paragraphs equals the number of pairs. Example:
                            // 'Intro/Heading 1|Body/Normal' gives maxCont 2; a Heading 1 paragraph
                            // starting with 'Intro' and a Normal paragraph starting with 'Body'
                            // bring the count to 2 and stop the loop.
                            v.bCorrect = maxCont == ccontStyle;
                            if (v.bCorrect)
                            {
                                break;
                            }

                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckColumns)
                {
                    // Validate the number of columns and the line between them
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Section sec in wordDoc.Sections)
                        {
                            // A section is chosen when its trimmed text starts with TextStart and
                            // ends with TextEnd, both ignoring case. The configured texts
                            // therefore have to mark the first and last words of the section with
                            // columns.
                            if (sec.Range.Text.Trim().StartsWith(v.Parameters["TextStart"], StringComparison.OrdinalIgnoreCase)
                                && sec.Range.Text.Trim().EndsWith(v.Parameters["TextEnd"], StringComparison.OrdinalIgnoreCase))
                            {
                                // NColumn and Line are parsed for each matching section.
                                // LineBetween is an integer here, so Line must hold the number
                                // Word uses for true or false, such as -1 or 0, and not a word
                                // like 'true'.
                                if (sec.PageSetup.TextColumns.Count == Int32.Parse(v.Parameters["NColumn"])
                                    && sec.PageSetup.TextColumns.LineBetween == Int32.Parse(v.Parameters["Line"]))
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsListBulleted)
                {
                    // Validation of bulleted lists
                    if (wordDoc != null)
                    {
                        // Lists holds '|'-separated entries of the form 'start/end/flag'. The flag
                        // decides whether the list must use a picture bullet.
                        string[] valSplit = v.Parameters["Lists"].Split(new char[] { '|' });
                        // Validation keys are verified
                        if (!v.Parameters.Keys.Contains("auxList")) // If the key AuxPara doesn’t exist…
                        {
                            v.Parameters.Add("auxList", ""); // Create key to validate 
                            v.Parameters.Add("AuxString", ""); // Create key to validate (tells if list should not be declared!! ConfirmNo)
                        }
                        // auxList is reset on each call and counts the lists that satisfy one
                        // entry, so the result reflects only the current document.
                        v.Parameters["auxList"] = "0";
                        foreach (Microsoft.Office.Interop.Word.List doc in wordDoc.Lists)
                        {
                            foreach (var item in valSplit)
                            {
                                ValuesSplit = item.Split(new char[] { '/' });
                                // Each entry needs at least three '/'-separated parts. Otherwise
                                // ValuesSplit[2] throws, and the general handler reports the
                                // error.
                                v.Parameters["AuxString"] = ValuesSplit[2];
                                // When the flag equals autoText.ConfirmYes, compared after
                                // ToUpper, the list text must start and end with the given texts,
                                // ignoring case. The first level of its list template must also
                                // have a picture bullet.
                                if (doc.Range.Text.Trim().StartsWith(ValuesSplit[0], StringComparison.OrdinalIgnoreCase)
                                    && doc.Range.Text.Trim().EndsWith(ValuesSplit[1], StringComparison.OrdinalIgnoreCase)
                                    && v.Parameters["AuxString"].ToUpper() == autoText.ConfirmYes
                                    && doc.Range.ListFormat.ListTemplate.ListLevels[1].PictureBullet != null)
                                {
                                    v.Parameters["auxList"] = (1 + int.Parse(v.Parameters["auxList"])).ToString();
                                    // Each list counts at most once, for the first entry it
                                    // satisfies. Two lists that satisfy the same entry still add
                                    // two.
                                    break;
                                }
                                // When the flag equals autoText.ConfirmNo, only the start and end
                                // texts are checked, so any bullet style is accepted.
                                if (doc.Range.Text.Trim().StartsWith(ValuesSplit[0], StringComparison.OrdinalIgnoreCase)
                                    && doc.Range.Text.Trim().EndsWith(ValuesSplit[1], StringComparison.OrdinalIgnoreCase)
                                    && v.Parameters["AuxString"].ToUpper() == autoText.ConfirmNo)
                                {
                                    v.Parameters["auxList"] = (1 + int.Parse(v.Parameters["auxList"])).ToString();
                                    break;
                                }
                            }
                        }
                        // bCorrect is assigned both ways, so an earlier pass is undone when the
                        // document no longer has as many matching lists as entries. Example: three
                        // entries need auxList to be exactly 3.
                        if (valSplit.Count() == Int32.Parse(v.Parameters["auxList"]))
                        {
                            v.bCorrect = true;
                        }
                        else
                        {
                            v.bCorrect = false;
                        }

                    }
                }
                else if (codeV == LMSOWordVal.WordCheckColumnText)
                {
                    // Validation of the column number                    
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Section sec in wordDoc.Sections)
                        {
                            // Only a section's start text and end text are compared, ignoring
                            // case. The first section that matches passes, whatever its column
                            // settings.
                            if (sec.Range.Text.Trim().StartsWith(v.Parameters["TextStartP"], StringComparison.OrdinalIgnoreCase) && sec.Range.Text.Trim().EndsWith(v.Parameters["TextEndP"], StringComparison.OrdinalIgnoreCase))
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckText)
                {
                    // It is verified that within the document there is a specific text
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("AuxBusca"))
                        {
                            // AuxBusca stores the position of FindT in the trimmed document text.
                            // The value '-1' means that no position has been recorded yet.
                            v.Parameters.Add("AuxBusca", "-1");
                        }
                        if (v.Parameters["AuxBusca"] == "-1")
                        {
                            // On a call without a recorded position, the current position of FindT
                            // is recorded and the check does not pass. If FindT is absent, IndexOf
                            // returns -1 again, so the next call repeats this step.
                            v.Parameters["AuxBusca"] = (wordDoc.Content.Text.Trim().IndexOf(v.Parameters["FindT"])).ToString();
                        }
                        else if (wordDoc.Content.Text.Trim().IndexOf(v.Parameters["ReplaceT"]) != -1
                            && wordDoc.Content.Text.Trim().IndexOf(v.Parameters["ReplaceT"]) == int.Parse(v.Parameters["AuxBusca"]))
                        {
                            // It is verified that the text was properly edited
                            v.bCorrect = true;
                        }
                        else
                        {
                            // When ReplaceT is not at the recorded position, the position of FindT
                            // is taken again, so text added or removed before it between calls
                            // moves the baseline along. Example: in 'Hello world' with FindT
                            // 'world', position 6 is recorded; after 'earth' is typed in its
                            // place, ReplaceT 'earth' is found at 6 and the check passes.
                            v.Parameters["AuxBusca"] = (wordDoc.Content.Text.Trim().IndexOf(v.Parameters["FindT"])).ToString();
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckFrame)
                {
                    // Validation of inserted Frame style
                    if (wordDoc != null)
                    {
                        // The WindowOpen key marks the second phase. It is added once the style
                        // has been seen while the document-styles window was open, and only after
                        // that are font, size and outline tested.
                        if (v.Parameters.Keys.Contains("WindowOpen"))
                        {
                            foreach (Microsoft.Office.Interop.Word.Shape sh in wordDoc.Shapes)
                            {
                                foreach (Microsoft.Office.Interop.Word.Paragraph para in sh.TextFrame.ContainingRange.Paragraphs)
                                {
                                    Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)para.get_Style();
                                    // Each paragraph inside each shape's text frame is compared:
                                    // the style's localized name must equal StyleName, and the
                                    // font name must equal FontName exactly.
                                    if (sName.NameLocal == v.Parameters["StyleName"]
                                        && para.Range.Font.Name.ToString() == v.Parameters["FontName"])
                                    {
                                        float sizefont = para.Range.Font.Size;
                                        // The size is compared as text produced under the current
                                        // culture. A configured '10.5' therefore only matches
                                        // where the decimal separator is a period; whole sizes
                                        // such as '12' are not affected.
                                        if (sizefont.ToString() == v.Parameters["sizefont"])
                                        {
                                            Microsoft.Office.Core.MsoTriState lineShape = sh.Line.Visible;
                                            // ToString on MsoTriState gives the enum member name,
                                            // so LineShape must hold a name such as msoTrue or
                                            // msoFalse.
                                            if (lineShape.ToString() == v.Parameters["LineShape"])
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }


                                        }
                                    }
                                }
                                // Stops the outer shape loop as well once the inner paragraph loop
                                // has found a match.
                                if (v.bCorrect)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // First phase: this only runs while WindowNamesOpenedList records the
                            // document-styles window. Until then, each call does nothing.
                            if (!v.Parameters.Keys.Contains("WindowOpen")
                                && WindowNamesOpenedList.Contains(LMSOEnumWindows.wordDocStyles))
                            {
                                foreach (Microsoft.Office.Interop.Word.Shape sh in wordDoc.Shapes)
                                {
                                    foreach (Microsoft.Office.Interop.Word.Paragraph para in sh.TextFrame.ContainingRange.Paragraphs)
                                    {
                                        Microsoft.Office.Interop.Word.Style StyleName = (Microsoft.Office.Interop.Word.Style)para.get_Style();
                                        if (StyleName.NameLocal == v.Parameters["StyleName"])
                                        {
                                            // Adding WindowOpen moves later calls to the full
                                            // check, and clearing bAsynchronousValidation records
                                            // that the waiting phase is over.
                                            v.Parameters.Add("WindowOpen", "Ok");
                                            v.bAsynchronousValidation = false;
                                            break;
                                        }
                                    }
                                    // The outer loop stops whenever bAsynchronousValidation is
                                    // false, including when it was already false on entry; in that
                                    // case the scan ends after the first shape.
                                    if (!v.bAsynchronousValidation)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordApplyStyle)
                {
                    // Validation of styles use.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                            // Each distinct paragraph style name is stored as a key in
                            // v.Parameters. The check passes when a style already stored is met
                            // again and the map holds at least two entries. Configured keys count
                            // toward that total, and stored names stay for later calls. Example:
                            // with an empty map, paragraphs in Normal, Heading 1 and Normal add
                            // two keys and pass at the third paragraph.
                            if (!v.Parameters.Keys.Contains(sName.NameLocal))
                            {
                                v.Parameters.Add(sName.NameLocal, "");
                            }
                            else if (v.Parameters.Count >= 2)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordFontTypeUse)
                {
                    // Different validations of the types of fonts use.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            // Uses the same scheme as the style check, keyed by each paragraph's
                            // font name. The check passes when a font name already stored is met
                            // again while the map holds at least two entries.
                            if (!v.Parameters.Keys.Contains(p.Range.Font.Name))
                            {
                                v.Parameters.Add(p.Range.Font.Name, "");
                            }
                            else if (v.Parameters.Count >= 2)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordSectionCount)
                {
                    // Validation of breakdowns in the document.
                    if (wordDoc != null)
                    {
                        // Two or more sections are required, so the document must contain at least
                        // one section break.
                        v.bCorrect = (wordDoc.Sections.Count >= 2);
                    }
                }
                else if (codeV == LMSOWordVal.WordChartCount)
                {
                    // Validation of the number of tables in the word document
                    if (wordDoc != null)
                    {
                        // Any table at all is enough to pass.
                        v.bCorrect = (wordDoc.Tables.Count >= 1);
                    }
                }
                else if (codeV == LMSOWordVal.WordChartCheckNCol)
                {
                    // Validation of correct frame columns in the word document
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Table t in wordDoc.Tables)
                        {
                            // The first table with two or more columns passes. Single-column
                            // tables are ignored.
                            if (t.Columns.Count >= 2)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckListIdent)
                {
                    // Validation of the lists in the word document.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.List l in wordDoc.Lists)
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in l.ListParagraphs)
                            {
                                Microsoft.Office.Interop.Word.WdListType typelist = p.Range.ListFormat.ListType;
                                // The enum name of ListType is searched for 'List'. Each matching
                                // paragraph adds its list level number as text to v.Parameters,
                                // once per distinct level.
                                if (typelist.ToString().IndexOf("List") >= 0)
                                {
                                    if (!v.Parameters.Keys.Contains(p.Range.ListFormat.ListLevelNumber.ToString()))
                                    {
                                        v.Parameters.Add(p.Range.ListFormat.ListLevelNumber.ToString(), "");
                                    }
                                }

                            }
                        }
                        // Passes when the map holds two or more entries, including configured keys
                        // and keys kept from earlier calls. Example: with no other keys,
                        // paragraphs at levels 1 and 2 add '1' and '2' and pass.
                        v.bCorrect = (v.Parameters.Count() >= 2);
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckListIndentDifferent)
                {
                    // Validation of Level lists in the word document.
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("NivelList"))
                        {
                            v.Parameters.Add("NivelList", "");
                        }
                        foreach (Microsoft.Office.Interop.Word.List l in wordDoc.Lists)
                        {
                            // NivelList is cleared for each list, so each list is judged only on
                            // its own paragraphs.
                            v.Parameters["NivelList"] = "";
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in l.ListParagraphs)
                            {
                                if (v.Parameters["NivelList"] == "")
                                {
                                    // The first paragraph of a list records its level as text.
                                    v.Parameters["NivelList"] = p.Range.ListFormat.ListLevelNumber.ToString();
                                }
                                else
                                {
                                    // The second paragraph decides: a level equal to the first
                                    // sets bCorrect to true, a different level sets it to false,
                                    // and both cases leave the list. Later paragraphs are never
                                    // compared. Example: levels 1, 1, 2 pass; levels 1, 2, 2 fail.
                                    if (v.Parameters["NivelList"] == p.Range.ListFormat.ListLevelNumber.ToString())
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                    if (v.Parameters["NivelList"] != p.Range.ListFormat.ListLevelNumber.ToString())
                                    {
                                        v.bCorrect = false;
                                        break;
                                    }

                                }
                            }
                            // The outer loop stops at the first list that passes. A failing list
                            // lets the next one be tried, and a list with a single paragraph
                            // changes nothing.
                            if (v.bCorrect)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordHasBold)
                {
                    // Validate Bold on the whole document.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            // Font.Bold is an integer here, and any non-zero value counts as bold,
                            // so the first paragraph whose value is not 0 passes.
                            if (p.Range.Font.Bold != 0)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }

                }
                else if (codeV == LMSOWordVal.WordHasItalic)
                {
                    // Validate italic in the whole document.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            // Uses the same test as the bold check, on Font.Italic.
                            if (p.Range.Font.Italic != 0)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordHasImage)
                {
                    // Validate images
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.InlineShape il in wordDoc.InlineShapes)
                        {
                            WdInlineShapeType inlineTipo = il.Type;
                            // The enum name of the inline shape's type is searched for 'Picture',
                            // ignoring case, so any inline type whose name contains that word is
                            // accepted.
                            if (inlineTipo.ToString().IndexOf("Picture", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordHasShapes)
                {
                    // Validate shapes
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Shape s in wordDoc.Shapes)
                        {
                            Microsoft.Office.Core.MsoShapeType shType = s.Type;
                            // Grouped shapes are examined item by item, while every other shape is
                            // examined directly.
                            if (shType.ToString().IndexOf("msoGroup", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                foreach (Microsoft.Office.Interop.Word.Shape ig in s.GroupItems)
                                {
                                    // A text frame whose text is exactly '/' passes only if it
                                    // holds at least one inline shape. Any other text that is not
                                    // null passes at once.
                                    if (ig.TextFrame.TextRange.Text == "/")
                                    {
                                        v.bCorrect = (ig.TextFrame.TextRange.InlineShapes.Count >= 1);
                                    }
                                    else if (ig.TextFrame.TextRange.Text != null)
                                    {
                                        v.bCorrect = true;
                                    }
                                    if (v.bCorrect)
                                    { break; }
                                }
                            }
                            else
                            {
                                // Applies the same rule as for group items, this time to a shape
                                // that is not grouped.
                                if (s.TextFrame.TextRange.Text == "/")
                                {
                                    v.bCorrect = (s.TextFrame.TextRange.InlineShapes.Count >= 1);
                                }
                                else if (s.TextFrame.TextRange.Text != null)
                                {
                                    v.bCorrect = true;
                                }
                            }

                            // Stops at the first shape that passes, so later shapes cannot reset
                            // the result.
                            if (v.bCorrect)
                            { break; }


                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsFootnote)
                {
                    // It's about verifying that the footnote is entered in the content control!
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Footnote f in wordDoc.Footnotes)
                        {
                            // The first footnote whose text is not empty passes.
                            if (f.Range.Text != "")
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsHyperlink)
                {
                    //  Check if a website is inserted.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Hyperlink h in wordDoc.Hyperlinks)
                        {
                            // Only the hyperlink's Address is examined; it must contain 'www',
                            // ignoring case.
                            if (h.Address.IndexOf("www", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsSmartart)
                {
                    // Add a specific graph in the word document.
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.InlineShape il in wordDoc.InlineShapes)
                        {
                            WdInlineShapeType inlineTipo = il.Type;
                            // Uses the same type-name test as the image check, this time for
                            // 'SmartArt'.
                            if (inlineTipo.ToString().IndexOf("SmartArt", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsBookMark)
                {
                    // Validate if there is a bookmark in the document
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Bookmark b in wordDoc.Bookmarks)
                        {
                            // Any bookmark with a non-empty name passes.
                            if (b.Name != "")
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordSaveFileProperties)
                {
                    // Save document properties in the word
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("Estatus"))
                        {
                            v.Parameters.Add("Estatus", "");
                        }
                        try
                        {
                            // Passes when Title, Subject or Keywords differs from the empty
                            // string, or when Category is not null. The || operators stop at the
                            // first true term, so later properties are then not read.
                            v.bCorrect = LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Title") != ""
                                    || LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Subject") != ""
                                    || LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Keywords") != ""
                                    || LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Category") != null;
                        }
                        catch (Exception)
                        {
                            // A failure while reading any of the properties gives false and does
                            // not reach the outer handlers.
                            v.bCorrect = false;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckMargins)
                {
                    // Validate that various margins have been inserted
                    if (wordDoc != null)
                    {
                        // All four margins, converted to text by ConvertUnists, must differ from
                        // the defaults: top and bottom from DefaultMarginTB, left and right from
                        // DefaultMarginLR. Changing only some of the margins fails.
                        v.bCorrect = (ConvertUnists(wordDoc.PageSetup.BottomMargin, (int)LMSOConvertToNumber.ToPoints)
                            != autoText.DefaultMarginTB && ConvertUnists(wordDoc.PageSetup.LeftMargin, (int)LMSOConvertToNumber.ToPoints)
                            != autoText.DefaultMarginLR && ConvertUnists(wordDoc.PageSetup.RightMargin, (int)LMSOConvertToNumber.ToPoints)
                            != autoText.DefaultMarginLR && ConvertUnists(wordDoc.PageSetup.TopMargin, (int)LMSOConvertToNumber.ToPoints)
                            != autoText.DefaultMarginTB);
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckGivenStyle)
                {
                    //  Validate caption style
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                            // NameLocal is the localized style name, so this literal only matches
                            // where the caption style is named 'Caption'.
                            if (sName.NameLocal == "Caption")
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordPageNumber)
                {

                    // Validate page numbers in the footer
                    if (wordDoc != null)
                    {
                        Microsoft.Office.Interop.Word.WdHeaderFooterIndex wdf = Microsoft.Office.Interop.Word.WdHeaderFooterIndex.wdHeaderFooterPrimary;
                        // Only the primary footer of the first section is inspected, since
                        // Sections is 1-based. A page number entry in that footer passes.
                        v.bCorrect = (wordDoc.Sections[1].Footers[wdf].PageNumbers.Count > 0);
                        if (!v.bCorrect)
                        {
                            // Failing that, any shape in the same footer is also accepted.
                            v.bCorrect = (wordDoc.Sections[1].Footers[wdf].Shapes.Count > 0);

                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckPath)
                {
                    // Validate that the file is saved in the corresponding directory 
                    if (wordDoc != null)
                    {
                        // The full path must contain DocName and autoText.dirsaveCreative, both
                        // ignoring case. The negated '< 0' test has the same meaning as '>= 0'.
                        v.bCorrect = (wordDoc.FullName.IndexOf(v.Parameters["DocName"],StringComparison.OrdinalIgnoreCase) >= 0)
                            && (!(wordDoc.FullName.IndexOf(autoText.dirsaveCreative, StringComparison.OrdinalIgnoreCase) < 0));
                    }
                }
                else if (codeV == LMSOWordVal.WordCCritires)
                {
                    // Review that the document seems to be closed in order to make a new one (change document)
                    // Change of document opened by student to perform practice validation
                    if (wordDoc != null)
                    {
                        // First phase: while bAsynchronousValidation is set, the call only waits
                        // for a document whose FullName contains OpenDoc and then clears the flag.
                        // That call does not test the result.
                        if (v.bAsynchronousValidation && wordDoc.FullName.IndexOf(v.Parameters["OpenDoc"],StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            // The student opened the file specified in the validation
                            v.bAsynchronousValidation = false;
                        }
                        else
                        {
                            if (!v.bAsynchronousValidation)
                            {
                                // Second phase: on later calls, the document path must contain
                                // NameS and sMyProjectsFilesPath, both ignoring case. Example:
                                // after the OpenDoc file has been opened, saving it as
                                // 'Final.docx' in the project files folder passes when NameS is
                                // 'Final'.
                                v.bCorrect = (wordDoc.FullName.IndexOf(v.Parameters["NameS"],StringComparison.OrdinalIgnoreCase) >= 0)
                                    && (!(wordDoc.FullName.IndexOf(sMyProjectsFilesPath,StringComparison.OrdinalIgnoreCase) < 0));
                            }
                        }
                    }

                }
                else if (codeV == LMSOWordVal.WordCheckSmartart)
                {
                    // Validate that certain text is added in the smartarts
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("NodeFull"))
                        {
                            // Keys created to validate
                            v.Parameters.Add("NodeFull", "");
                            // AuxName is the file name of OpenR without its folder or extension,
                            // which is the text sought in the window title.
                            v.Parameters.Add("AuxName", System.IO.Path.GetFileNameWithoutExtension(v.Parameters["OpenR"]));
                        }
                        // First phase: waits until the active window title contains AuxName,
                        // ignoring case, and then clears bAsynchronousValidation. The SmartArt
                        // test starts on the next call.
                        if (v.bAsynchronousValidation && InspectWindows.GetActiveWindowTitle().IndexOf(v.Parameters["AuxName"], StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            v.bAsynchronousValidation = false;
                        }
                        else
                        {
                            if (!v.bAsynchronousValidation)
                            {
                                foreach (Microsoft.Office.Interop.Word.InlineShape il in wordDoc.InlineShapes)
                                {
                                    try
                                    {
                                        // Any exception from reading a shape's SmartArt is handled
                                        // per shape by the catch below. That catch sets bCorrect
                                        // to false and lets the loop continue with the next shape.
                                        Microsoft.Office.Interop.Word.SmartArt sm = il.SmartArt;
                                        // The layout name is compared with SmartName, ignoring
                                        // case by lowering both sides.
                                        if (sm.Layout.Name.ToString().ToLower() == v.Parameters["SmartName"].ToLower())
                                        {
                                            // NodeFull is only reset when a SmartArt with the
                                            // right layout is found; otherwise it keeps the value
                                            // from an earlier call.
                                            v.Parameters["NodeFull"] = "";
                                            // Nodes is 1-based, so the loop runs from 1 to Count.
                                            // A node with empty text marks the diagram as
                                            // incomplete with 'NO'.
                                            for (int nod = 1; nod <= sm.Nodes.Count; nod++)
                                            {
                                                if (sm.Nodes[nod].TextFrame2.TextRange.Text == "")
                                                {
                                                    v.Parameters["NodeFull"] = "NO";
                                                    break;
                                                }
                                            }
                                            // If no node was empty, 'Yes' is recorded and the
                                            // shape loop ends.
                                            if (v.Parameters["NodeFull"] == "")
                                            {
                                                v.Parameters["NodeFull"] = "Yes";
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        v.bCorrect = false;
                                    }
                                }
                                // The text is only checked for a complete diagram: a paragraph
                                // whose trimmed text starts with Text, ignoring case, must use the
                                // style named StyleT.
                                if (v.Parameters["NodeFull"] == "Yes")
                                {
                                    foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                                    {
                                        if (p.Range.Text.Trim().StartsWith(v.Parameters["Text"], StringComparison.OrdinalIgnoreCase))
                                        {
                                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                                            if (sName.NameLocal == v.Parameters["StyleT"])
                                            { // Validar el texto principal
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordFrameSize)
                {
                    // Validate SmartArt style, color and size
                    if (wordDoc != null && wordDoc.InlineShapes.Count > 0)
                    {
                        foreach (Microsoft.Office.Interop.Word.InlineShape il in wordDoc.InlineShapes)
                        {
                            try
                            {
                                // Only inline shapes that hold SmartArt are checked. An exception
                                // from any shape is caught per shape and sets bCorrect to false
                                // before the loop moves on.
                                if (il.HasSmartArt == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    Microsoft.Office.Interop.Word.SmartArt sa = il.SmartArt;
                                    // The QuickStyle name and Color name must equal StyleA and
                                    // ColorName exactly, and the fill colour of the first node's
                                    // text must equal the integer in ColorT. The Nodes.Count > 0
                                    // test guards the 1-based Nodes[1] access.
                                    if (sa.QuickStyle.Name == v.Parameters["StyleA"] && sa.Color.Name == v.Parameters["ColorName"] && sa.Nodes.Count > 0
                                        && sa.Nodes[1].TextFrame2.TextRange.Font.Fill.ForeColor.RGB == Int32.Parse(v.Parameters["ColorT"]))
                                    {
                                        // Width and height are compared as text. The shape size is
                                        // converted by ConvertUnists in its ToPoints mode, and the
                                        // configured sizes are parsed and formatted with
                                        // NumberFormat, so that both sides use the same format.
                                        if (ConvertUnists(il.Width, (int)LMSOConvertToNumber.ToPoints) == LMSOSysTools.ConvertToFloat(v.Parameters["widthSA"]).ToString(NumberFormat))
                                        {
                                            if (ConvertUnists(il.Height, (int)LMSOConvertToNumber.ToPoints) == LMSOSysTools.ConvertToFloat(v.Parameters["heightSA"]).ToString(NumberFormat))
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                v.bCorrect = false;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordValidateWordsInParag)
                {
                    // Validate that you enter the declared word in the specified paragraph
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            if (p.Range.Text.Trim().StartsWith(v.Parameters["StartText"], StringComparison.OrdinalIgnoreCase))
                            {
                                // A paragraph starting with StartText, ignoring case, passes if it
                                // ends with EndText, ignoring case, or if it contains EndText
                                // anywhere, using a case-sensitive search.
                                if (p.Range.Text.Trim().EndsWith(v.Parameters["EndText"], StringComparison.OrdinalIgnoreCase)
                                    || p.Range.Text.Trim().IndexOf(v.Parameters["EndText"]) > -1 // Also validate when the examinee finishes in “webpage.”
                                    )
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                    }

                }

                else if (codeV == LMSOWordVal.WordSTextIndentHanging)
                {
                    // Validate indentation type suspended
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("NivVal"))
                        {
                            v.Parameters.Add("NivVal", "");
                        }
                        // NivVal records how far the three stages got in this call: '' means none,
                        // '1' means the indent matched, and '2' means the line spacing matched as
                        // well. It is reset on each call, so all stages run again.
                        v.Parameters["NivVal"] = "";
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            // The minus sign is removed from the converted first-line indent. A
                            // hanging indent is stored by Word as a negative first-line indent, so
                            // this compares only its size.
                            string auxEquals = ConvertUnists(p.FirstLineIndent, (int)LMSOConvertToNumber.ToPoints).Replace("-", "");

                            // SizeHanging is parsed and formatted with NumberFormat so that it
                            // matches the format of the converted indent.
                            if (auxEquals == LMSOSysTools.ConvertToFloat(v.Parameters["SizeHanging"]).ToString(NumberFormat))
                            {
                                v.Parameters["NivVal"] = "1";
                                break;
                            }
                        }
                        if (v.Parameters["NivVal"] == "1")
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.ListParagraphs)
                            {
                                // The expected spacing is EquivaleW times spacing divided by
                                // ValWord, written as text. A list paragraph passes if that text
                                // starts with the text of its LineSpacing. Example: if the
                                // expected value prints as '18.5' and LineSpacing prints as '18',
                                // the prefix test passes.
                                if ((((float)(autoText.EquivaleW * (float.Parse(v.Parameters["spacing"]))) / autoText.ValWord)).ToString().StartsWith(p.LineSpacing.ToString()))
                                {
                                    v.Parameters["NivVal"] = "2";
                                    break;
                                }
                            }
                        }
                        if (v.Parameters["NivVal"] == "2")
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                            {
                                Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                                if (sName.NameLocal == v.Parameters["stylename"])
                                {
                                    // Last stage: a paragraph in the style named stylename whose
                                    // Font.Bold, written as text, equals Sbold.
                                    if (p.Range.Font.Bold.ToString() == v.Parameters["Sbold"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }

                else if (codeV == LMSOWordVal.WordChangeFooterDistance)
                {
                    // Validate Distance from footer
                    if (wordDoc != null)
                    {
                        // The footer distance, converted to text, must equal MaginFooter before
                        // any footer is examined.
                        if (ConvertUnists(wordDoc.PageSetup.FooterDistance, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["MaginFooter"])
                        {
                            foreach (Microsoft.Office.Interop.Word.Section sec in wordDoc.Sections)
                            {
                                foreach (Microsoft.Office.Interop.Word.HeaderFooter fo in sec.Footers)
                                {
                                    // && binds tighter than ||. A footer passes when its Bold
                                    // value as text equals Footerbold, or when Footerbold is '-1'
                                    // and Bold is anything other than '0'. Example: Footerbold
                                    // '-1' accepts a footer with any non-zero Bold value.
                                    if (fo.Range.Bold.ToString() == v.Parameters["Footerbold"]
                                        || (v.Parameters["Footerbold"] == "-1")
                                        && fo.Range.Bold.ToString() != "0")
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                // Stops the section loop once the inner footer loop has found a
                                // match.
                                if (v.bCorrect)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsMovePicture)
                {
                    // Validate image
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("NivVal"))
                        {
                            v.Parameters.Add("NivVal", "");
                        }
                        // NivVal is reset to '0' on each call and is set to '1' when the first
                        // stage passes.
                        v.Parameters["NivVal"] = "0";

                        foreach (Microsoft.Office.Interop.Word.Shape sh in wordDoc.Shapes)
                        {
                            Microsoft.Office.Core.MsoShapeType shType = sh.Type;
                            // A floating picture passes the first stage when its Left and Top,
                            // converted to text, equal horizontal and vertical. The loop does not
                            // stop, so any one matching picture is enough.
                            if (shType.ToString() == "msoPicture" && ConvertUnists(sh.Left, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["horizontal"]
                                && ConvertUnists(sh.Top, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["vertical"])
                            {
                                v.Parameters["NivVal"] = "1";
                            }
                        }
                        if (v.Parameters["NivVal"] == "1")
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                            {
                                // The second stage only looks at paragraphs whose trimmed text is
                                // exactly '/'. Such a paragraph must have the alignment named in
                                // AlignP2, compared as the enum name.
                                if (p.Range.Text.Trim() == "/")
                                {
                                    if (p.Alignment.ToString() == v.Parameters["AlignP2"])
                                    {
                                        foreach (Microsoft.Office.Interop.Word.InlineShape il in p.Range.InlineShapes)
                                        {
                                            // An inline shape in that paragraph must have the
                                            // configured height, compared as converted text.
                                            if (ConvertUnists(il.Height, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["height"])
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                        if (v.bCorrect)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordChangeColumnWidth)
                {
                    // Validate table settings
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("NivVal"))
                        {
                            v.Parameters.Add("NivVal", "");
                        }
                        // NivVal is reset on each call; '1' means that the first stage passed.
                        v.Parameters["NivVal"] = "";
                        foreach (Microsoft.Office.Interop.Word.Table t in wordDoc.Tables)
                        {
                            // The first stage passes as soon as any table's Columns.Width, written
                            // as text, differs from the literal.
                            if (t.Columns.Width.ToString() != "9999999")
                            {
                                v.Parameters["NivVal"] = "1";// Validate the width of the columns to the correct cell is being evaluated
                                break;
                            }

                        }
                        if (v.Parameters["NivVal"] == "1")
                        {
                            foreach (Microsoft.Office.Interop.Word.Table t in wordDoc.Tables)
                            {
                                foreach (Microsoft.Office.Interop.Word.Column c in t.Columns)
                                {
                                    foreach (Microsoft.Office.Interop.Word.Cell cod in c.Cells)
                                    {
                                        // Second stage: any cell in any table whose top and bottom
                                        // padding, converted to text, equal spacingT and spacingB
                                        // passes. The three nested breaks stop all loops at the
                                        // first match.
                                        if (ConvertUnists(cod.TopPadding, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["spacingT"]
                                            && ConvertUnists(cod.BottomPadding, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["spacingB"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }

                                    }
                                    if (v.bCorrect)
                                    {
                                        break;
                                    }
                                }
                                if (v.bCorrect)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordTableSpacingAndYellowRows)
                {
                    // Validate empty rows and table format
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("AuxRow"))
                        {
                            v.Parameters.Add("AuxRow", "");
                        }
                        foreach (Microsoft.Office.Interop.Word.Table t in wordDoc.Tables)
                        {
                            // AuxRow is cleared for each table, so a title row found in one table
                            // does not carry over to the next table.
                            v.Parameters["AuxRow"] = "";
                            foreach (Microsoft.Office.Interop.Word.Row row in t.Rows)
                            {
                                // A row with one cell whose trimmed text starts with Ttitle marks
                                // the following rows of that table as the rows to test. The mark
                                // stays for every later row of the table.
                                if (row.Cells.Count == 1 && row.Range.Text.Trim().StartsWith(v.Parameters["Ttitle"]))
                                {
                                    v.Parameters["AuxRow"] = "YES";
                                }
                                else if (v.Parameters["AuxRow"] == "YES" && row.Cells.Count > 0)
                                {
                                    // After the title row, each cell is tested: the text reported
                                    // by SynonymInfo.Word for the cell range must contain Formula,
                                    // ignoring case, and Bold and font size, written as text, must
                                    // equal Fbold and fontsize.
                                    foreach (Microsoft.Office.Interop.Word.Cell cel in row.Cells)
                                    {
                                        if (cel.Range.SynonymInfo.Word.IndexOf(v.Parameters["Formula"], StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            if (cel.Range.Bold.ToString() == v.Parameters["Fbold"])
                                            {
                                                if (cel.Range.Font.Size.ToString() == v.Parameters["fontsize"])
                                                {
                                                    v.bCorrect = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (v.bCorrect)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (v.bCorrect)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordVerifyLinks)
                {
                    // It is verified that the student enters the given references
                    int iAuxLink;
                    if (wordDoc != null && word != null)
                    {
                        // Any exception in this check is swallowed, so bCorrect keeps its value
                        // and nothing is reported.
                        try
                        {
                            // Hiperlinks is a '|'-separated list. Each document hyperlink counts
                            // once, for the first entry that its Name contains; both sides are
                            // trimmed and case is ignored.
                            ValuesSplit = v.Parameters["Hiperlinks"].Split(new char[] { '|' });
                            if (!v.Parameters.Keys.Contains("Auxlinks"))
                            {
                                v.Parameters.Add("Auxlinks", "");
                            }

                            Microsoft.Office.Interop.Word.Document wDoc = (word.Application.ActiveDocument != null) ? wordDoc : word.Application.ActiveDocument;
                            // Reset on each call, so the count reflects only the current
                            // hyperlinks.
                            v.Parameters["Auxlinks"] = "0";
                            foreach (Microsoft.Office.Interop.Word.Hyperlink l in wDoc.Hyperlinks)
                            {
                                foreach (var item in ValuesSplit)
                                {
                                    if (l.Name.ToString().Trim().IndexOf(item.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        v.Parameters["Auxlinks"] = (1 + int.Parse(v.Parameters["Auxlinks"])).ToString();
                                        break;
                                    }
                                }
                            }
                            iAuxLink = int.Parse(v.Parameters["Auxlinks"]);
                            // Passes when the count equals the number of entries; two hyperlinks
                            // that match the same entry count twice. Example: entries 'alpha|beta'
                            // and hyperlinks named 'alpha' and 'beta' give 2 and pass.
                            v.bCorrect = ValuesSplit.Count() == iAuxLink;

                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsCleanFormat)
                {
                    // Validate command management style, theme or clean memory
                    List<string> GetHistory;
                    GetHistory = LMSOSysTools.WordGetUndoStack(wordDoc).ToList<string>();
                    if (wordDoc != null)
                    {

                        // Passes when the undo history list contains both the theme entry text and
                        // the theme colour entry text, each compared as a whole string.
                        v.bCorrect = (GetHistory.Contains(autoText.ApplyTheme) && GetHistory.Contains(autoText.ApplythemeCol));
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckSpaceBefore)
                {
                    // Validate paragraph spacing
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            if (p.Range.Text.Trim().IndexOf(v.Parameters["TextColum"], StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                // SpaceBefore is a float written as text under the current
                                // culture, so size must match that text, for example '12'.
                                if (p.SpaceBefore.ToString() == v.Parameters["size"])
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordImageInsert)
                {
                    // Validate correct image position
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            if (p.Range.Text.Trim().StartsWith(v.Parameters["StartParagrph"]))
                            {
                                // ShapeRange covers the floating shapes anchored in the paragraph.
                                // One whose Left, Top and Height, converted to text, equal the
                                // configured values passes.
                                foreach (Microsoft.Office.Interop.Word.Shape sh in p.Range.ShapeRange)
                                {
                                    if (ConvertUnists(sh.Left, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["horizontal"]
                                        && ConvertUnists(sh.Top, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["vertical"]
                                        && ConvertUnists(sh.Height, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["sheight"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            if (v.bCorrect)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordTinyP)
                {
                    // It is verified inserting tiny paragraph in the page
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("Nival"))
                        {
                            v.Parameters.Add("Nival", "");
                        }
                        v.Parameters["Nival"] = "";
                        // Only paragraphs of the first section are searched. The title paragraph
                        // must start with title, ignoring case, have Bold '-1', meaning the whole
                        // range is bold, and be centred.
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Sections[1].Range.Paragraphs)
                        {
                            if (p.Range.Text.Trim().StartsWith(v.Parameters["title"], StringComparison.OrdinalIgnoreCase))
                            {
                                if (p.Range.Bold.ToString() == "-1")
                                {
                                    if (p.Alignment.ToString() == "wdAlignParagraphCenter")
                                    {
                                        v.Parameters["Nival"] = "1";
                                        break;
                                    }
                                }
                            }
                        }
                        if (v.Parameters["Nival"] == "1")
                        {
                            // After that, an inline shape in the first section must have the
                            // height given in SizeP, compared as converted text.
                            foreach (Microsoft.Office.Interop.Word.InlineShape il in wordDoc.Sections[1].Range.InlineShapes)
                            {
                                if (ConvertUnists(il.Height, (int)LMSOConvertToNumber.ToPoints) == v.Parameters["SizeP"])
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordIsClearFile)
                {
                    // Validate File properties (title, subject and keywords)
                    if (wordDoc != null)
                    {
                        try
                        {
                            // All three properties must start with the configured values, ignoring
                            // case. The && operators stop at the first property that fails.
                            v.bCorrect = LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Title").StartsWith(v.Parameters["Title"], StringComparison.OrdinalIgnoreCase)
                                && LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Subject").StartsWith(v.Parameters["Subject"], StringComparison.OrdinalIgnoreCase)
                                && LMSOSysTools.GetDocumentProperty(wordDoc.BuiltInDocumentProperties,
                                    "Keywords").StartsWith(v.Parameters["Keywords"], StringComparison.OrdinalIgnoreCase);
                        }
                        catch (Exception)
                        {
                            v.bCorrect = false;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckCaptions)
                {
                    // Validate that the indicated captions exist in caption paragraphs or text boxes
                    if (wordDoc != null)
                    {
                        if (!v.Parameters.Keys.Contains("AuxCap"))
                        {
                            v.Parameters.Add("AuxCap", "");
                        }
                        // AuxCap is reset to '0' on each call and counts hits from caption
                        // paragraphs and text boxes together.
                        v.Parameters["AuxCap"] = "0";
                        // Captions is split on '/'. Each paragraph and each text box adds at most
                        // one hit.
                        ValuesSplit = v.Parameters["Captions"].Split(new char[] { '/' });
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                            if (sName.NameLocal == "Caption")
                            {
                                foreach (var item in ValuesSplit)
                                {
                                    // A caption paragraph counts if it contains any of the
                                    // entries, ignoring case.
                                    if (p.Range.Text.IndexOf(item, StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        v.Parameters["AuxCap"] = (1 + int.Parse(v.Parameters["AuxCap"])).ToString();
                                        break;
                                    }
                                }
                            }
                        }
                        foreach (Microsoft.Office.Interop.Word.Shape sh in wordDoc.Shapes)
                        {
                            Microsoft.Office.Core.MsoShapeType shType = sh.Type;
                            // Shapes are tested by their type name, so only text boxes are
                            // searched.
                            if (shType.ToString() == "msoTextBox")
                            {
                                foreach (var item in ValuesSplit)
                                {
                                    if (sh.TextFrame.TextRange.Text.IndexOf(item, StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        v.Parameters["AuxCap"] = (1 + int.Parse(v.Parameters["AuxCap"])).ToString();
                                        break;
                                    }
                                }
                            }
                        }
                        // Passes when the number of hits equals the number of entries. Example:
                        // 'Figure 1/Figure 2' passes with one caption paragraph holding 'Figure 1'
                        // and one text box holding 'Figure 2'; two caption paragraphs holding
                        // 'Figure 1' would also reach 2.
                        v.bCorrect = int.Parse(v.Parameters["AuxCap"]) == ValuesSplit.Count();
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckStylesApplied)
                {
                    // Validate that every indicated style was applied to a paragraph
                    if (wordDoc != null)
                    {
                        // Styles is split on '/', and each name is added as a key with the value
                        // '0' if it is missing. Names removed on an earlier call are added back,
                        // so every call starts with the full set.
                        ValuesSplit = v.Parameters["Styles"].Split(new char[] { '/' });
                        foreach (var item in ValuesSplit)
                        {
                            if (!v.Parameters.Keys.Contains(item))
                            {
                                v.Parameters.Add(item, "0");
                            }
                        }
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                            if (v.Parameters.Keys.Contains(sName.NameLocal))
                            {
                                // A paragraph in one of the listed styles removes that style's
                                // key, so each style is ticked off once.
                                v.Parameters.Remove(sName.NameLocal);
                            }
                            // Passes when one entry is left, which relies on Styles being the only
                            // other key in the map. Example: Styles 'Title/Heading 1' brings the
                            // count to 3, and paragraphs in both styles bring it down to 1.
                            if (v.Parameters.Count == 1)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckBoldStyle)
                {
                    // Validate a bold paragraph with the indicated style
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                            // The style's localized name must begin with autoText.Nstyle, and the
                            // whole paragraph must be bold, meaning Bold equals -1.
                            if (sName.NameLocal.StartsWith(autoText.Nstyle) && p.Range.Bold == -1)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordReduceFooterDistance)
                {
                    // Validate that the footer distance was reduced
                    if (wordDoc != null && float.Parse(ConvertUnists(wordDoc.PageSetup.FooterDistance, (int)LMSOConvertToNumber.ToPoints)) < float.Parse(autoText.RedFooter))
                    {
                        v.bCorrect = true;
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckPageBreak)
                {
                    // Validate that a page break was inserted
                    if (wordDoc != null)
                    {
                        // Passes when the undo history contains the page-break entry. The section
                        // loop only adds the requirement that some section has a paragraph.
                        List<string> GetHistory = LMSOSysTools.WordGetUndoStack(wordDoc).ToList<string>();
                        foreach (Microsoft.Office.Interop.Word.Section sec in wordDoc.Sections)
                        {
                            if (sec.Range.Paragraphs.Count > 0 && GetHistory.Contains(autoText.WordC16PageBreak))
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckPageBreakText)
                {
                    // Validate that the document text contains a page break
                    if (wordDoc != null && wordDoc.Content.Text.Contains("\r\f\r"))
                    {
                        v.bCorrect = true;
                    }
                }
                else if (codeV == LMSOWordVal.WordHasColumns)
                {
                    // Validate that a section has two or more columns
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Section sec in wordDoc.Sections)
                        {
                            // The first section with two or more text columns passes.
                            if (sec.PageSetup.TextColumns.Count >= 2)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordHasCaptionStyle)
                {
                    // Validate that the caption style exists in the document (english or spanish office)
                    if (wordDoc != null)
                    {
                        // The document's flat XML is searched for a style id of 'Caption' or of
                        // 'Descripcin'. WordOpenXML is read separately for each Contains call.
                        v.bCorrect = wordDoc.WordOpenXML.ToString().Contains("w:styleId=\"Descripcin\"") || wordDoc.WordOpenXML.ToString().Contains("w:styleId=\"Caption\"");
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckTableStyle)
                {
                    // Validate that a table style other than the default one was applied
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Table t in wordDoc.Tables)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)t.get_Style();
                            // Any table whose style has a localized name other than 'Table Grid'
                            // passes.
                            if (sName.NameLocal != "Table Grid")
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckAutoSaveTime)
                {
                    // Validate the autosave interval
                    if (wordDoc != null)
                    {
                        // Compares Word's autosave interval, in minutes and written as text, with
                        // Time. This is an application option, not a property of wordDoc. Example:
                        // Time '5' passes when the interval is 5.
                        v.bCorrect = word.Options.SaveInterval.ToString() == v.Parameters["Time"];
                    }
                }
                else if (codeV == LMSOWordVal.WordHasPicture)
                {
                    // Validate that a floating picture exists
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Shape sh in wordDoc.Shapes)
                        {
                            Microsoft.Office.Core.MsoShapeType shType = sh.Type;
                            // Only floating shapes are searched, by type name, so an inline
                            // picture does not count.
                            if (shType.ToString() == "msoPicture")
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordHasDecimalTab)
                {
                    // Validate that a decimal tab stop was inserted
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            if (p.TabStops.Count > 0)
                            {
                                foreach (Microsoft.Office.Interop.Word.TabStop ts in p.TabStops)
                                {
                                    // Tab stop alignment is compared by its enum name, and the
                                    // first decimal tab in any paragraph passes.
                                    if (ts.Alignment.ToString() == "wdAlignTabDecimal")
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                if (v.bCorrect)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckFontApplied)
                {
                    // Validate that the indicated font was applied to a paragraph that is not Normal style
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph p in wordDoc.Paragraphs)
                        {
                            Microsoft.Office.Interop.Word.Style sName = (Microsoft.Office.Interop.Word.Style)p.get_Style();
                            // A paragraph whose style is not named 'Normal' and whose font name
                            // contains FontName, ignoring case, passes.
                            if (sName.NameLocal != "Normal" && p.Range.Font.Name.IndexOf(v.Parameters["FontName"], StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                v.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckTableFormat)
                {
                    // Validate the size, autofit, content and alignment of the inserted table
                    if (wordDoc != null && WindowNamesOpenedList.Contains(LMSOEnumWindows.wordInsertTable))
                    {
                        foreach (Microsoft.Office.Interop.Word.Table t in wordDoc.Tables)
                        {
                            // Word ends cell text with a carriage return and '\a'. The first
                            // header removes a longer literal that includes a space and an extra
                            // return, while the last header removes just that pair; both are then
                            // trimmed before they are compared with the configured texts.
                            string sFirstHeader = t.Cell(1, 1).Range.Text.Replace("\r \r\a", "").Trim();
                            string sLastHeader = t.Cell(1, t.Columns.Count).Range.Text.Replace("\r\a", "").Trim();
                            if (sFirstHeader.StartsWith(v.Parameters["TextFirstHeader"], StringComparison.OrdinalIgnoreCase) && sLastHeader.EndsWith(v.Parameters["TextLastHeader"], StringComparison.OrdinalIgnoreCase))
                            {
                                // OrderValue1 and OrderValue2 each hold 'row|column|text', which
                                // names a cell and the text it must contain. Example: '2|1|Apples'
                                // requires cell (2,1) to contain 'apples' in any case. Empty parts
                                // are dropped, so fewer than three remaining parts throws.
                                string[] order1 = v.Parameters["OrderValue1"].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                string[] order2 = v.Parameters["OrderValue2"].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                int iRows = t.Rows.Count;
                                int iColumns = t.Columns.Count;
                                int iRow1 = int.Parse(order1[0]);
                                int iRow2 = int.Parse(order2[0]);
                                int iCol1 = int.Parse(order1[1]);
                                int iCol2 = int.Parse(order2[1]);
                                string sValue1 = order1[2];
                                string sValue2 = order2[2];
                                // All conditions must hold: the row and column counts, the column
                                // preferred-width type name, the contents of both named cells, and
                                // the vertical alignment name of the bottom-right cell.
                                v.bCorrect = iRows.ToString() == v.Parameters["Rows"]
                                    && iColumns.ToString() == v.Parameters["Columns"]
                                    && t.Columns.PreferredWidthType.ToString() == v.Parameters["AutoFitType"]
                                    && t.Cell(iRow1, iCol1).Range.Text.IndexOf(sValue1, StringComparison.OrdinalIgnoreCase) > -1
                                    && t.Cell(iRow2, iCol2).Range.Text.IndexOf(sValue2, StringComparison.OrdinalIgnoreCase) > -1
                                    && t.Cell(iRows, iColumns).VerticalAlignment.ToString() == v.Parameters["VerticalAlignType"];
                                if (v.bCorrect)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckMacroCode)
                {
                    // Validate that a macro module contains the indicated key words
                    if (wordDoc != null && bValidateMacros)
                    {
                        // Runs only when bValidateMacros is set. Each standard module of the
                        // document's VBA project is examined in turn.
                        foreach (Microsoft.Vbe.Interop.VBComponent comp in wordDoc.VBProject.VBComponents)
                        {
                            if (comp.Type == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule)
                            {
                                int iFile = 0;
                                bool bAllFound = true;
                                // The module is exported to a temporary file named from
                                // idActivation and idExam so that its code can be read as text.
                                // iFile stays 0, so each module reuses the same name, and the file
                                // is deleted after reading.
                                string sAuxFile = System.IO.Path.Combine(Environment.GetEnvironmentVariable("temp"), string.Format("AuxFile-{0}-{1}-{2}.ja", idActivation, idExam, iFile));
                                comp.Export(sAuxFile);
                                string sCode = System.IO.File.ReadAllText(sAuxFile, Encoding.Default);
                                // CodeKeyWords is split on commas, with empty parts dropped. Every
                                // trimmed keyword must occur in the module code, ignoring case,
                                // for the module to pass.
                                foreach (string keyWord in v.Parameters["CodeKeyWords"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    bAllFound &= sCode.IndexOf(keyWord.Trim(), StringComparison.OrdinalIgnoreCase) > -1;
                                }
                                // bCorrect is assigned for each module. When no module passes, the
                                // last module's false stands; the first passing module stops the
                                // loop.
                                v.bCorrect = bAllFound;
                                System.IO.File.Delete(sAuxFile);
                                if (v.bCorrect)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckImageFent)
                {
                    // Validate picture effects
                    if (wordDoc != null && wordDoc.Shapes.Count > 0)
                    {
                        // v1, v2 and v3 are set independently while the pictures are scanned, so
                        // they may come from different pictures whose alternative text matches.
                        bool v1 = false;
                        bool v2 = false;
                        bool v3 = false;
                        foreach (Microsoft.Office.Interop.Word.Shape ii in wordDoc.Shapes)
                        {
                            // Alternative text is compared after trimming tabs, line breaks and
                            // the '\a' character from both ends and removing all tabs and spaces,
                            // so 'My photo' and 'Myphoto' are equal.
                            if (ii.Type == Microsoft.Office.Core.MsoShapeType.msoPicture
                                && ii.AlternativeText.Trim(new char[] { '\t', '\r', '\n', '\a' }).Replace("\t", string.Empty)
                                .Replace(" ", "")
                                .Equals(v.Parameters["AlternativeText"].Trim(new char[] { '\t', '\r', '\n', '\a' })
                                .Replace("\t", string.Empty).Replace(" ", "")))
                            {
                                // v2 can only be set when PictureStyle is 'CenterShadowRectangle',
                                // so any other value leaves the check failing. The shadow's
                                // transparency, size, blur and offsets are compared as text with
                                // fixed values.
                                if (v.Parameters["PictureStyle"].Equals("CenterShadowRectangle"))
                                {
                                    if (ii.Shadow.Transparency.ToString().Equals("0.3"))
                                    {
                                        if (ii.Shadow.Size.ToString().Equals("100"))
                                        {
                                            if (ii.Shadow.Blur.ToString().Equals("15"))
                                            {
                                                if (ii.Shadow.OffsetX.ToString().Equals("0"))
                                                {
                                                    if (ii.Shadow.OffsetY.ToString().Equals("0"))
                                                    {
                                                        v2 = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The enum name of the wrap type must equal WrapTextType.
                                if (ii.WrapFormat.Type.ToString().Equals(v.Parameters["WrapTextType"]))
                                {
                                    v3 = true;
                                }
                                v1 = true;
                            }
                        }
                        // The non-short-circuit & evaluates all three flags, and all three must be
                        // true.
                        if (v1 & v2 & v3)
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckPiePag)
                {
                    //  Validate the content of the first section
                    if (wordDoc != null)
                    {
                        bool v1 = false;
                        bool v2 = false;
                        bool v3 = false;
                        bool v4 = false;
                        bool v5 = false;
                        float v6 = 0;

                        // The alignment of the paragraphs in the first section's primary footer is
                        // read once and compared by its text form.
                        WdParagraphAlignment align = wordDoc.Sections[1]
                            .Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs.Alignment;
                        // && binds tighter than ||. The first alternative needs Style
                        // 'AccentBar4', the alignment literal and the English footer text, while
                        // the second needs only the alignment literal and the Spanish footer text.
                        if ((!v1 && v.Parameters["Style"].Equals("AccentBar4") && (align.ToString().Equals("9999999")) && (wordDoc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.FormattedText.Text.ToString().Equals("Page | 1 \r\r"))) ||
                            /* validation for spanish office */ (align.ToString().Equals("9999999")) && (wordDoc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.FormattedText.Text.ToString().Equals("Página | 1 \r\r")))
                        {
                            v1 = true;
                        }

                        if (v1)
                        {
                            // Each word of the footer can set v5, v2 and v4. These flags are only
                            // ever set to true, so one word satisfying each test is enough.
                            foreach (Microsoft.Office.Interop.Word.Range range in wordDoc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Words)
                            {
                                if (v.Parameters["SizeText"].Equals("1"))
                                {

                                    // With SizeText '1', the first word's font size is recorded,
                                    // and v5 is set once a later word is larger. Example: sizes
                                    // 11, 11, 14 give v6 11 and set v5 at the third word. Any
                                    // other SizeText sets v5 at once.
                                    if (v6 == 0)
                                    {
                                        v6 = (float)range.Font.Size;
                                    }
                                    if (v6 < range.Font.Size)
                                    {
                                        v5 = true;
                                    }
                                }
                                else
                                {
                                    v5 = true;
                                }

                                // The configured FooterDistance is converted by
                                // ConvertUnistsInverst, parsed as a decimal, made positive and
                                // rounded. Math.Round rounds halves to the even number, so 35.5
                                // and 36.5 both give 36.
                                string auxD = (Math.Round((Math.Abs(Decimal.Parse(ConvertUnistsInverst(float.Parse(v.Parameters["FooterDistance"])
                                , (int)LMSOConvertToNumber.OfFloatToPointsNegative).ToString()))))).ToString();

                                // The actual footer distance of the first section is rounded the
                                // same way and compared as text. It is the same for every word, so
                                // the result is settled at the first word.
                                if ((Math.Round((Math.Abs((wordDoc.Sections[1].PageSetup.FooterDistance))))).ToString().Equals(auxD))
                                {
                                    v2 = true;
                                }
                                // A word whose Bold value, written as text, equals Bold sets v4.
                                if (range.Font.Bold.ToString().Equals(v.Parameters["Bold"]))
                                {
                                    v4 = true;
                                }
                            }
                        }
                        if (v2 & v1 & v4)
                        {
                            foreach (Microsoft.Office.Interop.Word.Section section in wordDoc.Sections)
                            {
                                // The section text is only searched once the footer checks have
                                // passed. Any section may contain TextFirstSeccion, compared while
                                // ignoring case.
                                if (section.Range.Text.ToUpper().Contains(v.Parameters["TextFirstSeccion"].ToUpper()))
                                {

                                    v3 = true;
                                }
                            }
                        }
                        if (v2 & v1 & v4 & v5 & v3)
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckEncoding)
                {
                    //  Validate the font color
                    if (wordDoc != null)
                    {
                        // The flat XML must contain a paragraph using the footer style, under
                        // either style id, and a run colour with the configured hex value directly
                        // followed by a themeColor attribute. A colour without that attribute does
                        // not match.
                        if ((wordDoc.WordOpenXML.Contains("<w:pStyle w:val=\"Footer\"/>")
                            || wordDoc.WordOpenXML.Contains("<w:pStyle w:val=\"Piedepgina\"/>"))
                            && (wordDoc.WordOpenXML.Contains("<w:color w:val=\"" + v.Parameters["Color"] + "\" w:themeColor="))
                        )
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckComment)
                {
                    //  Validate that they enter the right comments in the right paragraphs
                    if (wordDoc != null)
                    {
                        // TextWords and CommentWords are read as pairs: entry i gives the
                        // commented text and the comment text. Both lists are trimmed and their
                        // empty entries dropped before the lengths are compared.
                        string[] valuesSplit = v.Parameters["TextWords"].Split(new char[] { '|' }).Select(s => s.Trim())
                            .Where(s => s != string.Empty).ToArray();
                        string[] valuesSplit2 = v.Parameters["CommentWords"].Split(new char[] { '|' }).Select(s => s.Trim())
                            .Where(s => s != string.Empty).ToArray();
                        int cont = 0;

                        if (valuesSplit.Length == valuesSplit2.Length)
                        {
                            if (wordDoc.Comments.Count > 0)
                            {
                                foreach (Microsoft.Office.Interop.Word.Comment comment in wordDoc.Comments)
                                {
                                    // Each comment counts once, for the first pair where its scope
                                    // contains the text entry and its own text contains the
                                    // comment entry, ignoring case.
                                    for (int i = 0; i < valuesSplit.Length; i++)
                                    {
                                        if (comment.Scope.Text.ToUpper().Contains(valuesSplit[i].ToUpper())
                                            && comment.Range.Text.ToUpper().Contains(valuesSplit2[i].ToUpper()))
                                        {
                                            cont++;
                                            break;
                                        }

                                    }
                                }
                                // Passes when the count equals the number of pairs; two comments
                                // that match the same pair also count twice. Example: two pairs
                                // and comments matching each of them give 2 and pass.
                                if (cont == valuesSplit.Length)
                                {

                                    v.bCorrect = true;
                                }

                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckCommentReply)
                {
                    //  Validate that the examinee inserts the comment with the corresponding reply and writes the comment in the adequate paragraph
                    if (wordDoc != null)
                    {
                        // Ancestor and Reply are read as pairs: entry i gives the text of the
                        // original comment and the reply expected under it.
                        string[] valuesSplitAncestor = v.Parameters["Ancestor"].Split(new char[] { '|' }).Select(s => s.Trim())
                            .Where(s => s != string.Empty).ToArray();
                        string[] valuesSplitReply = v.Parameters["Reply"].Split(new char[] { '|' }).Select(s => s.Trim())
                            .Where(s => s != string.Empty).ToArray();
                        int cont = 0;
                        if (valuesSplitAncestor.Length == valuesSplitReply.Length)
                        {
                            if (wordDoc.Comments.Count > 0)
                            {
                                foreach (Microsoft.Office.Interop.Word.Comment comment in wordDoc.Comments)
                                {
                                    // Only comments that have an Ancestor, meaning replies, are
                                    // counted.
                                    if (comment.Ancestor != null)
                                    {
                                        for (int i = 0; i < valuesSplitReply.Length; i++)
                                        {
                                            // The parent comment must contain the Ancestor entry.
                                            // The reply, upper-cased with outer tabs, returns and
                                            // spaces trimmed and inner tabs removed, must contain
                                            // the Reply entry prepared the same way.
                                            if (comment.Ancestor.Range.Text.ToUpper().Contains(valuesSplitAncestor[i].ToUpper())
                                                && comment.Range.Text.ToUpper().Trim(new char[] { '\t', '\r', ' ' }).Replace("\t", string.Empty)
                                                .Contains(valuesSplitReply[i].Trim(new char[] { '\t', '\r', ' ' }).Replace("\t", string.Empty).ToUpper()))
                                            {

                                                cont++;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (cont == valuesSplitAncestor.Length)
                                {
                                    v.bCorrect = true;
                                }
                            }
                        }
                    }
                }

                else if (codeV == LMSOWordVal.WordCheckRemoveComment)
                {
                    //  Validate that some comments have been removed 
                    if (wordDoc != null)
                    {
                        bool statusC = true;
                        // isCreate marks the second phase. It is added once the comment to delete
                        // has been seen in the document.
                        if (v.Parameters.ContainsKey("isCreate"))
                        {

                            foreach (Microsoft.Office.Interop.Word.Comment comment in wordDoc.Comments)
                            {

                                if (comment.Range.Text.ToUpper().Contains(v.Parameters["CommentDelete"].ToUpper()))
                                {
                                    statusC = false;
                                }
                            }
                            // Second phase: passes when no comment contains CommentDelete,
                            // ignoring case. Because bCorrect is assigned here, adding the comment
                            // back makes the check fail again.
                            v.bCorrect = statusC;
                        }
                        else
                        {
                            // First phase: nothing passes here. The key is only added when a
                            // matching comment exists, so if no such comment ever exists the check
                            // stays in the first phase.
                            if (wordDoc.Comments.Count > 0)
                            {
                                foreach (Microsoft.Office.Interop.Word.Comment comment in wordDoc.Comments)
                                {
                                    if (comment.Range.Text.ToUpper().Contains(v.Parameters["CommentDelete"].ToUpper()))
                                    {
                                        v.Parameters.Add("isCreate", "1");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckDisplayReview)
                {
                    //  Validate that the examinee uses the indicated option in "Show forms"
                    if (wordDoc != null)
                    {
                        // The markup setting of the active document window's view is compared, by
                        // its enum name, with DisplayReview.
                        if (word.ActiveDocument.ActiveWindow.View.RevisionsFilter.Markup
                            .ToString().Equals(v.Parameters["DisplayReview"]))
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckBoldToWord)
                {
                    // Validate changes to the text is based on the indicated option in "Format"

                    if (wordDoc != null)
                    {
                        // cont counts the bold matches for one paragraph and is stored per pair in
                        // valuesSplit.
                        int cont = 0;
                        // Paragraph and WordsBold are read as pairs: entry i gives the opening
                        // text of a paragraph and a comma-separated list of words that must be
                        // bold in it.
                        string[] valuesSplitParagrapht = v.Parameters["Paragraph"].Split(new char[] { '|' }).Select(s => s.Trim())
                            .Where(s => s != string.Empty).ToArray();
                        string[] valuesSplitTextst = v.Parameters["WordsBold"].Split(new char[] { '|' }).Select(s => s.Trim())
                            .Where(s => s != string.Empty).ToArray();
                        int[] valuesSplit = new int[valuesSplitTextst.Length];
                        if (valuesSplitParagrapht.Length == valuesSplitTextst.Length)
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph paragraph in wordDoc.Paragraphs)
                            {

                                for (int i = 0; i < valuesSplitParagrapht.Length; i++)
                                {
                                    // A paragraph belongs to pair i when its text, with outer tabs
                                    // and returns trimmed and inner tabs removed, starts with the
                                    // entry, compared case-sensitively.
                                    if (paragraph.Range.Text.ToString().Trim(new char[] { '\t', '\r' }).Replace("\t", string.Empty)
                                        .StartsWith(valuesSplitParagrapht[i]))
                                    {
                                        string[] stringSplit = valuesSplitTextst[i].Split(new Char[] { ',' })
                                            .Select(s => s.Trim()).Where(s => s != string.Empty).ToArray();
                                        for (int j = 0; j < stringSplit.Length; j++)
                                        {

                                            // Each Word range in the paragraph whose text contains
                                            // the wanted word, ignoring case, adds one if any of
                                            // its characters is bold, meaning Bold is -1.
                                            foreach (Microsoft.Office.Interop.Word.Range item in paragraph.Range.Words)
                                            {
                                                if (item.Text.ToUpper().Trim(new char[] { '\t', '\r', ' ' }).Replace("\t", string.Empty)
                                                    .Contains(stringSplit[j].ToUpper().Trim(new char[] { '\t', '\r', ' ' })
                                                    .Replace("\t", string.Empty)))
                                                {
                                                    foreach (Microsoft.Office.Interop.Word.Range r in item.Characters)
                                                    {
                                                        if (r.Font.Bold.Equals(-1))
                                                        {
                                                            cont++;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }


                                        }
                                        // The count is stored for pair i and then reset. A later
                                        // paragraph with the same opening text overwrites the
                                        // stored count.
                                        valuesSplit[i] = cont;
                                        cont = 0;
                                    }

                                }
                            }
                            bool v1 = true;
                            for (int i = 0; i < valuesSplitTextst.Length; i++)
                            {
                                // The expected count is the number of comma-separated parts in the
                                // raw entry, without trimming or dropping empty parts. Example:
                                // 'alpha, beta' expects 2; if 'alpha' appears bold twice, the
                                // count is 3 and the check fails.
                                string[] aux = valuesSplitTextst[i].Split(new Char[] { ',' });
                                if (!valuesSplit[i].Equals(aux.Length))
                                {
                                    v1 = false;
                                }
                            }
                            // Assigned on every call where the two lists have the same length, so
                            // the result can fall back to false.
                            v.bCorrect = v1;
                        }
                    }

                }
                else if (codeV == LMSOWordVal.WordCheckUnderlinePara)
                {
                    //  Validate that some words underline 
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph item in wordDoc.Paragraphs)
                        {
                            if (item.Range.Text.Trim(new char[] { '\t', '\r' }).Replace("\t", string.Empty)
                                    .StartsWith(v.Parameters["paragraph"]))
                            {
                                // Underline is compared by its enum name. The loop does not stop,
                                // but a later paragraph cannot reset a pass.
                                if (item.Range.Underline.ToString().Equals("wdUnderlineSingle"))
                                {
                                    v.bCorrect = true;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckSpacingAfterP)
                {
                    //  Validate that the paragraph corresponding spacing inserted 
                    if (wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph item in wordDoc.Paragraphs)
                        {
                            if (item.Range.Text.Trim(new char[] { '\t', '\r' }).Replace("\t", string.Empty)
                                    .StartsWith(v.Parameters["ParagraphSpacingAfter"]))
                            {
                                // SpaceAfter is a float written as text under the current culture
                                // and compared with Size.
                                if (item.Format.SpaceAfter.ToString().Equals(v.Parameters["Size"]))
                                {
                                    v.bCorrect = true;
                                }
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckFirstWord)
                {
                    //  Validate apply paragraph case to the first word of a paragraph
                    if (wordDoc != null && wordDoc != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.Paragraph item in wordDoc.Paragraphs)
                        {
                            // Spaces are removed and both sides upper-cased, so the test ignores
                            // case and spacing and only checks that the paragraph begins with the
                            // given word.
                            if (item.Range.Text.Trim(new char[] { '\t', '\r', ' ' }).Replace("\t", string.Empty)
                                .Replace(" ", string.Empty).ToUpper()
                                .StartsWith(v.Parameters["word"].Replace(" ", string.Empty).ToUpper()))
                            {
                                v.bCorrect = true;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckCommentRevisions)
                {
                    //  Validate that the student can see a word review
                    if (wordDoc != null)
                    {
                        // Passes when the current selection contains exactly one comment.
                        if (wordDoc.Application.Selection.Comments.Count == 1)
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckRevisions)
                {
                    //  Validate that the type and content of the reviewed corresponds to the Revisions
                    if (wordDoc != null)
                    {
                        string[] valuesSplit = v.Parameters["Type"].Split(new char[] { '|' });
                        string[] valuesSplit2 = v.Parameters["Text"].Split(new char[] { '|' });
                        bool TypeReview = false;
                        if (valuesSplit.Length == valuesSplit2.Length)
                        {
                            for (int i = 0; i < valuesSplit.Length; i++)
                            {
                                foreach (Microsoft.Office.Interop.Word.Revision item in wordDoc.Revisions)
                                {
                                    // Type and Text are read as pairs of a revision type name and
                                    // the exact revision text. A single matching pair is enough to
                                    // pass.
                                    if (item.Type.ToString().Equals(valuesSplit[i])
                                            && item.Range.Text.ToString().Equals(valuesSplit2[i]))
                                    {
                                        TypeReview = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (TypeReview)
                        {
                            v.bCorrect = true;
                        }

                    }

                }
                else if (codeV == LMSOWordVal.WordCheckReviewRemove)
                {
                    //  Validate that the student has eliminated the word review options
                    if (wordDoc != null)
                    {
                        // Passes once the document has no revisions left.
                        if (wordDoc.Revisions.Count == 0)
                        {
                            v.bCorrect = true;
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckListStyle)
                {
                    //  Validate the stylest list 
                    if (wordDoc != null)
                    {
                        bool v1 = false;
                        bool v2 = false;
                        float v3 = 0;
                        float v4 = 0;

                        if (!v1)
                        {
                            // Only list paragraphs are scanned. The paragraph containing
                            // FirstElementList sets v2 and records its left indent in v3 when its
                            // indent and spacing match. The paragraph containing Subject records
                            // its left indent in v4 and sets v1. Later matches overwrite earlier
                            // ones.
                            foreach (Microsoft.Office.Interop.Word.Paragraph item in wordDoc.ListParagraphs)
                            {
                                if (item.Range.Text.Trim(new char[] { '\t', '\r' }).Replace("\t", string.Empty)
                                    .Contains(v.Parameters["FirstElementList"]))
                                {
                                    // The configured hanging size is converted, made positive and
                                    // rounded, to match the rounded size of the paragraph's
                                    // first-line indent.
                                    string valueLeftHanging = (Math.Round(Math.Abs(Decimal.Parse(ConvertUnistsInverst(float.Parse(v.Parameters["SizeHanging"])
                                        , (int)LMSOConvertToNumber.OfFloatToPointsNegative).ToString())))).ToString();

                                    if ((Math.Round(Math.Abs((item.Format.FirstLineIndent)))).ToString().Equals(valueLeftHanging))
                                    {
                                        // LinesToPoints turns the configured line count into
                                        // points, at 12 points per line, so a spacing of '1.5'
                                        // expects 18 points after rounding.
                                        if ((Math.Round(word.LinesToPoints(float.Parse(v.Parameters["spacing"]))))
                                            .Equals(Math.Round((double)item.Format.LineSpacing)))
                                        {
                                            v3 = item.LeftIndent;
                                            v2 = true;
                                        }
                                    }
                                }
                                if (item.Range.Text.Trim(new char[] { '\t', '\r' }).Replace("\t", string.Empty)
                                    .Contains(v.Parameters["Subject"]))
                                {
                                    v4 = item.LeftIndent;
                                    v1 = true;
                                }

                            }
                        }
                        // The Subject item must be indented further than the first element, and
                        // the indent and spacing tests must have passed. A paragraph containing
                        // TitleParagrap, ignoring case, must then use the style named stylename.
                        if ((v1 && v4 > v3) && (v2))
                        {
                            foreach (Microsoft.Office.Interop.Word.Paragraph para in wordDoc.Paragraphs)
                            {
                                if (para.Range.Text.ToString().ToUpper().Trim(new char[] { '\t', '\r' }).Replace("\t", string.Empty)
                                    .Contains(v.Parameters["TitleParagrap"].ToUpper()))
                                {
                                    if (((Microsoft.Office.Interop.Word.Style)para.get_Style()).NameLocal.Equals(v.Parameters["stylename"]))
                                    {
                                        v.bCorrect = true;
                                    }
                                    if (v.bCorrect)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if(codeV == LMSOWordVal.WordCheckLocked)
                {
                    if(wordDoc != null)
                    {
                        // isUnLocked marks the second phase.
                        if(v.Parameters.ContainsKey("isUnLocked"))
                        {
                            // Second phase: passes only while the protection type allows revisions
                            // only. Any other state gives false.
                            v.bCorrect = wordDoc.ProtectionType == WdProtectionType.wdAllowOnlyRevisions;
                        }
                        else
                        {
                            // First phase: any protection at all moves the check to the second
                            // phase and clears bAsynchronousValidation.
                            if(wordDoc.ProtectionType != WdProtectionType.wdNoProtection)
                            {
                                v.Parameters.Add("isUnLocked", "1");
                                v.bAsynchronousValidation = false;
                            }
                        }
                    }
                }
                else if (codeV == LMSOWordVal.WordCheckSaveClose)
                {
                    // Change of document opened by student to perform practice validation
                    if (wordDoc != null)
                    {
                        // While bAsynchronousValidation is set and the document named by OpenDoc
                        // is open, NivVal is set to an empty string. The flag itself is not
                        // cleared here.
                        if (v.bAsynchronousValidation && wordDoc.FullName.IndexOf(v.Parameters["OpenDoc"], StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            // The student opened the file specified in the validation
                            v.Parameters["NivVal"] = "";
                        }
                        // Once v.Parameters contains NivVal, the document path must contain both
                        // NameS and sMyProjectsFilesPath, ignoring case.
                        if (v.Parameters.ContainsKey("NivVal"))
                        {
                            v.bCorrect = wordDoc.FullName.IndexOf(v.Parameters["NameS"], StringComparison.OrdinalIgnoreCase) >= 0
                                    && (!(wordDoc.FullName.IndexOf(sMyProjectsFilesPath, StringComparison.OrdinalIgnoreCase) < 0));
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                // Exceptions due to interactions with other applications that are outside of our control
                if (cex.ErrorCode != -2147418111 && cex.ErrorCode != -2146823683)
                {
                    // Any COM exception other than the two listed error codes is reported as
                    // Fatal, with the question and validation ids and the validation's number and
                    // name. The two listed codes end the call silently.
                    LMSO_ValidationPerformed_Event(LMSOEnums.LMSOValidationEstatus.Fatal,
                        string.Format("Failed on LMSOWord_Validate3, COMException: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                        Question.idQuestion,
                        Question.iOrder,
                        (byte)v.WordValidation,
                        codeV = v.WordValidation,
                        v.iOrder,
                        cex.Message));
                }
            }
            catch (Exception ex)
            {
                // Every other exception, such as a FormatException from parsing a parameter, is
                // reported as Fatal with the same details. bCorrect keeps the value it had when
                // the exception occurred.
                LMSO_ValidationPerformed_Event(LMSOEnums.LMSOValidationEstatus.Fatal,
                    string.Format("Failed on LMSOWord_Validate3: Question (Id-Order): {0}-{1}, Validation (Id-Name-Order): {2}-{3}-{4}, Error: {5}",
                    Question.idQuestion,
                    Question.iOrder,
                    (byte)v.WordValidation,
                    codeV = v.WordValidation,
                    v.iOrder,
                    ex.Message));
            }
        }
        #endregion
    }
}
