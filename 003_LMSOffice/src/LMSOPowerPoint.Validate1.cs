/*
 * Checks one step of a PowerPoint exercise. LMSOPowerPoint1 reads the validation type from
 * v.PowerPointValidation, runs the matching case and compares either the open pptPresentation
 * (slides, shapes, tables, media, animations, print options, undo list) or the UI Automation tree
 * under PptHwnd against the string values in v.Parameters. A match is reported through v.bCorrect.
 * Many cases only ever set it to true, so a caller that reuses v keeps the earlier value when
 * nothing matches. A few cases store keys such as "flag" or "Before" in v.Parameters, so they need
 * one call to record and a later call to compare. COM errors with the listed codes are ignored;
 * any other failure is raised through LMSO_ValidationPerformed_Event as SystemFailure.
 */
using System.Collections.Generic;
using System.Windows.Automation;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Win32;
using Application = Microsoft.Office.Interop.PowerPoint.Application;
using LMSOEnums;
using LMSOHelpers;
using IxroNo;
namespace LMSOffice
{
    /// <summary>
    /// Clase de objetos PowerPoint
    /// </summary>
    public partial class LMSOPowerPoint : LMSOOfficeApp
    {
        /// <summary>
        /// Realiza las validaciones de los objetos PPT
        /// </summary>
        /// <param name="Question">Objeto de pregunta [LMSOQuestions] requerido para las propiedades [LMSOValidation: colección de validaciones y Parameters: colección de parámetros que serán utilizados para las validaciones]</param>
        /// <param name="v">La validación del tipo [LMSOValidation] a la cual van dirigidos los parámetros de validación</param>
        private void LMSOPowerPoint1(LMSOQuestions Question, LMSOValidation v)
        {
            // The whole switch runs inside one try. A parse error on a malformed parameter, a
            // KeyNotFoundException for an absent v.Parameters key, or a COM failure in any case
            // stops the check at that point and leaves v.bCorrect as it was then; the two catch
            // blocks at the end decide whether anything is reported.
            try
            {
               // The enum value selects exactly one case. A value with no case of its own leaves
               // the switch without touching v, so bCorrect keeps whatever the caller passed in.
               LMSOPowerPointVal ePPT=v.PowerPointValidation;
                switch (ePPT)
                {
                    // Scans every shape on every slide for a movie. For each movie, bCorrect is
                    // set to the combined width, height, volume and start point result, and both
                    // loops stop at the first movie that matches all four.
                    case LMSOPowerPointVal.PPT_VideoInsertion_PlaybeakOption: //=2245                        
                        // Every presentation case tests pptPresentation first, so with no open
                        // presentation the case does nothing and bCorrect is left as it came in.
                        if (pptPresentation != null)
                        {
                            // The dot is stripped before parsing, so "1.500" becomes 1500 and is
                            // compared with MediaFormat.StartPoint as an integer. A comma or any
                            // other non-digit makes int.Parse throw, which ends the whole check in
                            // the outer catch.
                            int iCutToStart = int.Parse(v.Parameters["CutToStart"].Replace(".", "")); //Se obtiene el tiempo al de inició de reproducción al que se debe ajustar el video
                            string[] sLengthValidate = v.Parameters["Align"].Split(','); //Se separan los radiobotones del panel de atributos de video y se valida de forma individual
                            foreach (Slide slide in pptPresentation.Slides)//Obtenemos el total de slide
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in slide.Shapes)//Obtenemos el total de arhivos multimedia de cada slide
                                {
                                    // This per-shape try swallows errors from shapes whose media
                                    // properties can't be read, so such a shape is skipped and the
                                    // scan goes on to the next one.
                                    try
                                    {
                                        // Type is matched by its enum text "msoMedia", and only
                                        // movie media is measured. Audio and every other shape
                                        // leave bCorrect untouched.
                                        if (ifShape.Type.ToString() == "msoMedia" && ifShape.MediaType.Equals(PpMediaType.ppMediaTypeMovie))//Cada media que se encuentre se valida que sea video y que corresponda a los valores dados
                                        {
                                            // Width and height go through ConvertUnists with 2,
                                            // and the strings it returns must equal Width and
                                            // Height exactly. Volume is compared as the text its
                                            // float ToString produces, so "0.5" matches a volume
                                            // of 0.5 but "0.50" does not.
                                            v.bCorrect = ((ConvertUnists(ifShape.Width,2) == v.Parameters["Width"]
                                            && ConvertUnists(ifShape.Height, 2) == v.Parameters["Height"])
                                            && ifShape.MediaFormat.Volume.ToString() == v.Parameters["Vol"]
                                            && ifShape.MediaFormat.StartPoint == iCutToStart);//Se hacen las respectivas validaciones de los objetivos alcanzados en el ejercicio
                                        }
                                        // This break only leaves the shape loop; the same test one
                                        // level up then leaves the slide loop, so the first movie
                                        // that fully matches ends the search.
                                        if (v.bCorrect)
                                            break;
                                    }
                                    catch { }
                                }
                                // Without this second test the slide loop would go on, and a later
                                // movie that fails would overwrite the true result.
                                if (v.bCorrect)
                                    break;
                            }
                        }
                        break;
                    // Counts the slides that meet the slide-number rule and passes only when every
                    // slide counts. Example: three slides, the first a title slide with no number
                    // and the other two numbered. With IsTitleHeader false this gives 3 of 3 and
                    // passes; with it true the title slide does not count and 2 of 3 fails.
                    case LMSOPowerPointVal.PPT_Slides_ShowSlideNumbers: //=2248,
                        if (pptPresentation != null)
                        {
                            int iSlideNumber = 0;
                            // Slides is 1-based, so the loop below runs i from 1 up to and
                            // including this count.
                            int iTotalSlides = pptPresentation.Slides.Count;                               
                            var bIsTitleHeader = bool.Parse(v.Parameters["IsTitleHeader"]); //Convierte el string a bool ya que en la lectura del XML el valor es de tipo string siendo 'True' el valor de True
                            //En el bloque if for se tiene una condición especial en caso de que el dato True|False se tenga en true, para este se debe comprobar el primer slide de tipo titlle dado que en pptPresentation.Slides[2].HeadersFooters.SlideNumbe.Visible retorna el mismo valor indistintamente del slide Title o thumbnail, por lo tanto esta es una forma de verificar que en caso de ser true siga las reglas  de validación de numeros de slides                          
                            for (int i = 1; i <= iTotalSlides; i++)
                            {
                                // The title-slide exception applies only when IsTitleHeader is
                                // false, and only to the ppLayoutTitle and ppLayoutTitleOnly
                                // layouts. Every other slide counts only through the else-if
                                // branch, which needs its number shown.
                                if (bIsTitleHeader.Equals(false) && pptPresentation.Slides[i].HeadersFooters.SlideNumber.Visible == MsoTriState.msoFalse
                                && (pptPresentation.Slides[i].Layout == PpSlideLayout.ppLayoutTitle
                                || pptPresentation.Slides[i].Layout == PpSlideLayout.ppLayoutTitleOnly))
                                {
                                    iSlideNumber += 1;//Se incrementa el contador de validación de 
                                }
                                else if (pptPresentation.Slides[i].HeadersFooters.SlideNumber.Visible == MsoTriState.msoTrue)
                                {
                                    iSlideNumber += 1;//Se incrementa el contador de validación de 
                                }                                    
                            }

                            // An empty presentation gives 0 == 0 and passes. bCorrect is only ever
                            // set to true here, never cleared.
                            if (iSlideNumber == iTotalSlides)//Si el total de slides que cumplen es igual al total de slides xiste valida el ejercicio
                                v.bCorrect = true;
                        }
                        break;
                    // SectionParameters holds '|'-separated entries of the form
                    // "SectionName,pattern", where the pattern is split on '/' into one part per
                    // expected slide. Entry i is checked against section i of the presentation.
                    // Example: "Intro,a/b|Body,c" passes when section 1 is named Intro and holds
                    // two slides, and section 2 is named Body and holds one.
                    case LMSOPowerPointVal.PPT_Slides_SectionsExplorer: //=2249,
                        if (pptPresentation != null)
                        {
                            // Each entry needs a comma, because sCurite[1] is read below; an entry
                            // without one throws IndexOutOfRangeException into the outer catch.
                            string[] sValidate = v.Parameters["SectionParameters"].Split('|');
                            int iValidate = 0;
                            var sectionProperties = pptPresentation.SectionProperties;

                            //Se adiciona el objeto auxiliar para almacenar los slides con sus respectivas dependecias pareto son: IndexSection + IndexItem + NameSlide
                            List<SectiosAuxPPT> sectionOfLi = new List<SectiosAuxPPT>();
                            // Each slide's section index and position are captured once, so the
                            // per-section counts below come from this list instead of reading the
                            // slides again for every entry.
                            foreach (Slide sl in pptPresentation.Slides)
                            {
                                sectionOfLi.Add(new SectiosAuxPPT()
                                {
                                    IndexSection = sl.sectionIndex,
                                    IndexItem = sl.SlideIndex,
                                    Name = sl.Name
                                }
                                );
                            }

                            for (int i = 1; i <= sValidate.Length; i++)
                            {
                                // Part 0 of the entry is the expected section name and part 1 the
                                // slide pattern.
                                var sCurite = sValidate[i - 1].Split(',');
                                sectionProperties.Name(i); //De la colección sectionProperties, va ir pasando por parámetro los índices de las seccions que retorna el índice de la sección a nivel de slides. Debido a que el tipo de dato de este metodo es de tipo int.
                                // The name comparison is exact and case-sensitive. A section whose
                                // name differs is not counted, so iValidate can no longer reach
                                // the entry total.
                                if (sectionProperties.Name(i) == sCurite[0]) // Si el nombre de la sección es igual al nombre de la sección pasado como patrón se valida el series de slides adyacente con el patrón
                                {
                                    // Only the number of '/'-separated parts of the pattern is
                                    // used; their content is never compared with slide names.
                                    var arryPatner = sCurite[1].Split('/');
                                    var TotalSlidesPerSection = sectionOfLi.Where(x => x.IndexSection == i).Count();

                                    // A name match with the wrong slide count leaves the loop at
                                    // once, so iValidate stays below the entry total and the check
                                    // fails.
                                    if (arryPatner.Length != TotalSlidesPerSection)
                                    break;

                                    // Counts one fully matching section; entries are compared in
                                    // presentation order, so swapping two sections fails even if
                                    // both names exist.
                                    iValidate += 1;
                                }
                            }

                            // Every entry has to match, in order, for bCorrect to be set;
                            // otherwise it keeps its incoming value.
                            if (iValidate == sValidate.Length)
                                v.bCorrect = true;
                        }
                        break;
                    // Looks for a table whose FirstRow flag equals HasTitleRow and whose first-row
                    // cells, from left to right, start with the '|'-separated texts in
                    // LeftToRightHeader. Cell h+1 is compared with entry h because table cells are
                    // 1-based. Example: "Name|Date" matches first-row cells reading "Name of
                    // client" and "Date created".
                    case LMSOPowerPointVal.PPT_Items_PasteHeader:// = 2260,
                        if (pptPresentation != null)
                        {
                            // FirstRow is a bool on the table, so HasTitleRow must parse as "True"
                            // or "False"; bool.Parse ignores case.
                            bool bHasTitleRow = bool.Parse(v.Parameters["HasTitleRow"]);
                            string[] aLeftoToRight = v.Parameters["LeftToRightHeader"].Split('|'); //Al buscar el ending u obligated "Encabezado" hay casos en la cual se encuentran aumentada con más palabras por par del redactor. Por esta razón hacemos la validación con una funciónalidad que espicifica la palabra en los registro que comienza con la palabra
                            // iAux is set to zero only here and counts matching header cells
                            // across every table visited; the check passes once that running count
                            // equals the number of expected headers.
                            int iAux = 0;
                            // HasTable returns an MsoTriState, not a bool, so it is compared with
                            // msoTrue held in this local.
                            MsoTriState iExists = MsoTriState.msoTrue;
                            foreach (Slide slide in pptPresentation.Slides)//Obtenemos el total de slide
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in slide.Shapes)//Obtenemos los shapes de cada slide
                                {                                        
                                    // Reading Rows[1] and Cells[h+1] on a table with fewer columns
                                    // than expected headers throws, and that COM error ends the
                                    // whole check in the outer catch, since there is no try here.
                                    if (Shape.HasTable == iExists)
                                    {
                                        Row TableRow= Shape.Table.Rows[1];
                                        // A table whose FirstRow setting differs from HasTitleRow
                                        // is not compared at all, but iAux is still tested against
                                        // the header count right after.
                                        if (Shape.Table.FirstRow == bHasTitleRow)
                                        {
                                            for (int h = 0; h < aLeftoToRight.Length; h++)
                                            {
                                                if (TableRow.Cells[h+1].Shape.TextFrame.TextRange.Text.Trim().StartsWith(aLeftoToRight[h]))//Compara el texto eliminando los espacios de linea dejados por las tabulaciones eje. 'Ticket creado' + tab entr +  'fecha ' eliminando los espacios y comparandolo con el terminoObligate
                                                {
                                                    iAux += 1;
                                                }
                                            }
                                        }
                                        if (iAux == aLeftoToRight.Length)
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                // Ends the slide loop once a table has matched, so later slides
                                // are not read.
                                if (v.bCorrect)
                                    break;
                            }
                        }
                        break;
                    // Passes when any shape on any slide contains SlideText. The test uses
                    // string.Contains, which is ordinal and case-sensitive, so "Total" does not
                    // match "total".
                    case LMSOPowerPointVal.PPT_Presentation_TextFound://= 2261,
                        if (pptPresentation != null)
                        {
                            bool bExists = false;
                            foreach (Slide slide in pptPresentation.Slides)//Obtenemos el total de slide
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in slide.Shapes)//Obtenemos los shapes de cada slide
                                {
                                    try
                                    {
                                        // Shapes whose TextFrame text can't be read throw here and
                                        // the empty catch skips them.
                                        if (Shape.TextFrame.TextRange.Text.Contains(v.Parameters["SlideText"]))
                                        {
                                            bExists = true;
                                            // This break only leaves the shape loop; the slide
                                            // loop keeps running over the remaining slides, which
                                            // does not change the outcome because bExists stays
                                            // true.
                                            break;
                                        }
                                    }
                                    catch { }

                                }
                            }

                            // The check passes when at least one shape in the presentation
                            // contains SlideText.
                            if (bExists)
                            {
                                v.bCorrect = true;
                            }
                        }
                        break;
                    // Passes when the presentation name contains FileName, ignoring case and
                    // surrounding spaces, and its full path contains DocumentType. Failing that,
                    // the folder of the saved file is searched for any file whose name contains
                    // FileName and whose extension equals DocumentType, so another file saved
                    // beside the open one also counts.
                    case LMSOPowerPointVal.PPT_SaveDocument_Name://=2262,
                        if (!pptPresentation.Equals(null))
                        {
                            try
                            {
                                // bCorrect is assigned here, so a false from this test can still
                                // become true through the folder search below; the try guards only
                                // this expression.
                                v.bCorrect = (pptPresentation.Name.Trim().ToUpper().Contains(v.Parameters["FileName"].Trim().ToUpper()))
                                    && (pptPresentation.FullName.ToString().Contains(v.Parameters["DocumentType"]));
                            }
                            catch (Exception) { }

                            // File.Exists is false when FullName does not point to a file on disk,
                            // such as a presentation not yet saved, and the folder search is then
                            // skipped.
                            if (File.Exists(pptPresentation.FullName))
                            {
                                // The folder is taken from the open file's own path, so only that
                                // one folder is searched, not its subfolders.
                                FileInfo FileInfo = new FileInfo(pptPresentation.FullName);
                                DirectoryInfo diDirectoryInfo = new DirectoryInfo(FileInfo.DirectoryName);
                                if (diDirectoryInfo.Exists)
                                {
                                    foreach (FileInfo ifFile in diDirectoryInfo.GetFiles())
                                    {
                                        // Extension includes the leading dot and Equals is
                                        // case-sensitive, so DocumentType must be written like
                                        // ".pptx" in the same case as the file. Example: FileName
                                        // "report" and ".pptx" match "My Report.pptx".
                                        if ((ifFile.Name.Trim().ToUpper().Contains(v.Parameters["FileName"].Trim().ToUpper()))
                                            && ifFile.Extension.Equals(v.Parameters["DocumentType"]))
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Passes only when every slide advances automatically after at least Interval
                    // seconds. Example: Interval "3" with slides set to 3 and 5 seconds passes;
                    // one slide at 2 seconds, or one that advances only on click, fails.
                    case LMSOPowerPointVal.PPT_Animation_SlideTransitionDuration://= 2264,                        
                        if (pptPresentation != null)
                        {
                            // One bool is stored per slide, true when that slide advances on time
                            // and its time is at or above Interval.
                            List<bool> pptLst = new List<bool>();
                            MsoTriState lAvanzarCadaXSegundo = MsoTriState.msoTrue;
                            try
                            {
                                foreach (Slide s in pptPresentation.Slides)
                                {
                                    // Interval is parsed again for every slide with float.Parse,
                                    // so its text must use the decimal separator of the current
                                    // culture.
                                    if (s.SlideShowTransition.AdvanceOnTime == lAvanzarCadaXSegundo &&
                                        s.SlideShowTransition.AdvanceTime >= float.Parse(v.Parameters["Interval"]))
                                        pptLst.Add(true);
                                    else
                                        pptLst.Add(false);
                                }

                                // An empty presentation leaves the list empty and never passes.
                                if (pptLst.Count > 0)
                                {
                                    // No false entry means no slide failed; bCorrect is only set
                                    // to true here.
                                    if (pptLst.Count(p => p == false) == 0)
                                        v.bCorrect = true;
                                }
                            }
                            catch { }
                        }
                        break;
                    // Each table's style name is compared exactly with Style. bCorrect takes each
                    // table's result in turn, so when none matches the last table decides, and the
                    // first match stops both loops.
                    case LMSOPowerPointVal.PPT_Color_PresetStyle:// = 2267,
                        if (pptPresentation != null)
                        {
                            MsoTriState iExists = MsoTriState.msoTrue;
                            foreach (Slide slide in pptPresentation.Slides)//Obtenemos el total de slide
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in slide.Shapes)//Obtenemos los shapes de cada slide
                                {
                                    if (Shape.HasTable == iExists)
                                    {
                                        // Style.Name is compared, not a style id, so Style must
                                        // hold the display name as PowerPoint reports it.
                                        v.bCorrect = (Shape.Table.Style.Name.ToString() == v.Parameters["Style"]);
                                        if (v.bCorrect)
                                            break;
                                    }
                                }
                                if (v.bCorrect)
                                    break;
                            }
                        }
                        break;
                    // Slide is a 1-based index into Slides. Each table on that slide has its row
                    // count compared as text with Rows, and the first table with that count
                    // passes.
                    case LMSOPowerPointVal.PPT_Tables_InsertRows: //= 2268,
                        if (pptPresentation != null)
                        {
                            // An index outside the presentation's slides makes this lookup throw,
                            // and the check ends in the outer catch.
                            var slide = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])];
                            MsoTriState lexists = MsoTriState.msoTrue;

                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in slide.Shapes)
                            {
                                if (shp.HasTable == lexists)
                                {
                                    // Assigned for every table, so a later table with another row
                                    // count replaces an earlier false but never an earlier true,
                                    // because a true stops the loop.
                                    v.bCorrect = shp.Table.Rows.Count.ToString() == v.Parameters["Rows"];
                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;
                    // Every shape with a text frame on the given slide is tested: its trimmed text
                    // must start with StartsWith, and its TextEffect preset, as enum text, must
                    // equal PresetWordArt.
                    case LMSOPowerPointVal.PPT_Styles_WordArtPreset:// = 2269,
                        if (pptPresentation != null)
                        {
                            var slide = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])];

                            MsoTriState lexists = MsoTriState.msoTrue;

                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in slide.Shapes)
                            {
                                if (shp.HasTextFrame == lexists)
                                {
                                    // && evaluates the preset only when the text starts with
                                    // StartsWith, and there is no per-shape try, so an error
                                    // reading that preset ends the check in the outer catch.
                                    v.bCorrect = shp.TextFrame.TextRange.Text.Trim().StartsWith(v.Parameters["StartsWith"])
                                        && shp.TextEffect.PresetTextEffect.ToString() == v.Parameters["PresetWordArt"];
                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;
                    // Adds up the picture effects of every shape on the slide whose height text
                    // equals Height, or of every shape when Height is 0, and counts how many of
                    // them match. It passes only when all counted effects match and at least one
                    // did. Example: a picture with background removal plus the named effect gives
                    // 2 of 2 with IsBackgroundRemoval true, but 1 of 2 and a fail when it is
                    // false.
                    case LMSOPowerPointVal.PPT_Styles_Effects:// = 2270,
                        if (pptPresentation != null)
                        {
                            // Height is parsed as a float and converted back to text below, so
                            // "18.790" is compared as "18.79".
                            float iVTEHeight = float.Parse(v.Parameters["Height"]);
                            bool iVTEIsBackgroundRemoveal = bool.Parse(v.Parameters["IsBackgroundRemoval"]);
                            int iTotalEffects = 0, iCounter = 0;
                            bool iCounterIsValid = false;

                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                // ConvertUnists is called with 2, and its text must equal the
                                // float's text exactly; a Height of 0 turns the size filter off.
                                if (ConvertUnists(shp.Height,2) == iVTEHeight.ToString()|| iVTEHeight == 0)//Pixel 476 or Centimeters 18.79  --> https://www.convertworld.com/en/length/1-inch-to-centi-meter.html | Pixel 723 Centim 17 --https://convertlive.com/u/convert/millimeters-in-pixels#17
                                {
                                    try
                                    {
                                        // If reading Fill.PictureEffects throws, the empty catch
                                        // skips the shape, which then adds nothing to either
                                        // total.
                                        iTotalEffects += shp.Fill.PictureEffects.Count; //Obtains the total effects assigned to the fill object
                                        foreach (PictureEffect pictureEffect in shp.Fill.PictureEffects)//Access to shape / Fill / Effect
                                        {
                                            // With background removal allowed, that effect counts
                                            // as a match alongside the named Effect, so its
                                            // presence does not lower iCounter below
                                            // iTotalEffects.
                                            if (iVTEIsBackgroundRemoveal)
                                            {
                                                if (pictureEffect.Type.ToString() == v.Parameters["Effect"]
                                              || pictureEffect.Type == MsoPictureEffectType.msoEffectBackgroundRemoval)//Access into the passed enumerator
                                                {
                                                    iCounter += 1;
                                                    iCounterIsValid = true; //Counter and total pictureEffects to validate if both are equals (exists pictures with effects assignsted out of this validation)
                                                }
                                            }
                                            else
                                            {
                                                // Effect is compared with the MsoPictureEffectType
                                                // member name, so it must be written like the enum's
                                                // own text.
                                                if (pictureEffect.Type.ToString() == v.Parameters["Effect"])//If the IsBackgroundRemoveal is activated has a extra efect assigned and it producesw validation errors
                                                {
                                                    iCounter += 1;
                                                    iCounterIsValid = true; //Counter and total pictureEffects to validate if both are equals (exists pictures with effects assignsted out of this validation)
                                                }
                                            }                                            
                                        }
                                    }
                                    catch { }
                                }
                            }

                            // iCounterIsValid stops a slide with no effects at all from passing as
                            // 0 == 0. The single & evaluates both sides, which gives the same
                            // result as && for two bools.
                            if (iCounter == iTotalEffects & iCounterIsValid)
                                v.bCorrect = true;
                        }
                        break;
                    // Each shape on the slide has its AnimationSettings.EntryEffect text compared
                    // with Animation; shapes whose settings can't be read are skipped by the empty
                    // catch.
                    case LMSOPowerPointVal.PPT_Animation_GalleryLearningApp: //= 2271,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                try
                                {
                                    // Assigned for every shape, so when no shape matches, bCorrect
                                    // holds the last readable shape's result.
                                    v.bCorrect = (shp.AnimationSettings.EntryEffect.ToString() == v.Parameters["Animation"]);
                                    if (v.bCorrect)
                                        break;
                                }
                                catch { }
                            }
                        }
                        break;
                    // Finds a SmartArt shape whose layout name equals SmartArtStyle and that has a
                    // node whose trimmed text starts with StartsWith.
                    case LMSOPowerPointVal.PPT_Styles_SmartAntStyle: //= 2272,
                        if (pptPresentation != null)
                        {
                            foreach (Slide slide in pptPresentation.Slides)//Obtenemos el total de slide
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in slide.Shapes)//Obtenemos los shapes de cada slide
                                {
                                    // && short-circuits, so SmartArt.Layout is only read on shapes
                                    // that have SmartArt.
                                    if (ifShape.HasSmartArt == MsoTriState.msoTrue && ifShape.SmartArt.Layout.Name == v.Parameters["SmartArtStyle"])
                                    {
                                        foreach (object obtainedNode in ifShape.SmartArt.Nodes)
                                        {
                                            // Nodes is enumerated as object and cast to
                                            // SmartArtNode to reach TextFrame2, the text interface
                                            // that SmartArt nodes expose.
                                            if (((SmartArtNode)obtainedNode).TextFrame2.TextRange.Text.Trim().StartsWith(v.Parameters["StartsWith"]))//Compara el texto eliminando los espacios de linea dejados por las tabulaciones eje. 'Ticket creado' + tab entr +  'fecha ' eliminando los espacios y comparandolo con el terminoObligate
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    }
                                    // Together with the check one level up, this unwinds the shape
                                    // and slide loops once a node matches.
                                    if (v.bCorrect)
                                        break;
                                }
                                if (v.bCorrect)
                                    break;
                            }
                        }
                        break;
                    // On the given slide each text-frame shape is checked. With a mixed gradient
                    // style, the fore color's RGB number is compared as text with Fill; otherwise
                    // the gradient style's enum text is. The same Fill parameter therefore holds
                    // either a decimal RGB number or a gradient style name.
                    case LMSOPowerPointVal.PPT_Styles_SectionShapeStyle: //= 2273,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                if (shp.HasTextFrame == MsoTriState.msoTrue)
                                {
                                    if (shp.Fill.GradientStyle == MsoGradientStyle.msoGradientMixed)
                                    {
                                        // A mismatch continues to the next shape and a match
                                        // leaves the loop; either way bCorrect now holds this
                                        // shape's result.
                                        v.bCorrect = ((shp.Fill.ForeColor.RGB).ToString() == v.Parameters["Fill"]);
                                        if (!v.bCorrect)
                                            continue;
                                        else
                                            break;
                                    }
                                    else
                                    {
                                        // Only a match leaves the loop early, so when nothing
                                        // matches the last text shape decides.
                                        v.bCorrect = ((shp.Fill.GradientStyle).ToString() == v.Parameters["Fill"]);
                                        if (v.bCorrect)
                                            break;
                                    }
                                }
                            }
                        }
                        break;
                    // Passes when a shape whose Type enum text equals ShapeType has animation
                    // switched on and its AdvanceMode enum text equals AdvanceMode.
                    case LMSOPowerPointVal.PPT_Animation_AnimationsTimingInterval://= 2274,                        
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                try
                                {
                                    // Shapes whose AnimationSettings can't be read are skipped by
                                    // the empty catch.
                                    if (shp.Type.ToString() == v.Parameters["ShapeType"])
                                    {
                                        // Both conditions are assigned together, so the last shape
                                        // of the right type that is read decides when none
                                        // matches.
                                        v.bCorrect = ((shp.AnimationSettings.AdvanceMode).ToString() == v.Parameters["AdvanceMode"]
                                         && (shp.AnimationSettings.Animate) == (MsoTriState.msoTrue));
                                        if (v.bCorrect)
                                            break;
                                    }
                                }
                                catch { }
                            }
                        }
                        break;
                    // Compares the slide's transition Duration with Duration parsed as a float
                    // using exact equality, and its transition EntryEffect enum text with Effect;
                    // both must match.
                    case LMSOPowerPointVal.PPT_Animation_GalleryTransitionRevealTimingDuration: //= 2275,
                        if (pptPresentation != null)
                        {
                            var slide = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])];
                            float.Parse(v.Parameters["Duration"]);

                            // Exact float equality means the parsed value must equal what
                            // PowerPoint stores, for example "1.25" against a duration of 1.25.
                            v.bCorrect = slide.SlideShowTransition.Duration.Equals(float.Parse(v.Parameters["Duration"]))
                                && (slide.SlideShowTransition.EntryEffect).ToString() == v.Parameters["Effect"];

                            // This break leaves the switch, the same as the break after the block.
                            if (v.bCorrect)
                                break;
                        }
                        break;
                    // Passes on the first table with exactly Rows rows and Columns columns, or on
                    // any embedded OLE object on the slide, whatever its content.
                    case LMSOPowerPointVal.PPT_Tables_InsertTable://= 2278,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                // Rows and Columns are compared as text, so "3" matches but "03"
                                // does not.
                                if (shp.HasTable == MsoTriState.msoTrue)
                                {
                                    if (shp.Table.Rows.Count.ToString() == v.Parameters["Rows"])
                                    {
                                        if (shp.Table.Columns.Count.ToString() == v.Parameters["Columns"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                // This test runs for every shape, including those already checked
                                // as tables.
                                if (shp.Type == MsoShapeType.msoEmbeddedOLEObject)
                                {
                                    v.bCorrect = true;
                                    break;
                                }

                            }

                        }
                        break;
                    // Passes when any shape on the slide has animation switched on while
                    // WindowNamesOpenedList holds PowerPointSlideShow.
                    case LMSOPowerPointVal.PPT_Animation_AnimationPaneDisplay: //= 2279,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                // The single & evaluates the window test for every shape, even
                                // when the shape has no animation.
                                if ((shp.AnimationSettings.Animate) == (MsoTriState.msoTrue)
                                    & WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.PowerPointSlideShow))
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Searches every cell of every table on the slide for TextInCell with a
                    // case-sensitive Contains.
                    case LMSOPowerPointVal.PPT_Items_ChangeRowHeight: //= 2281
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Access to shape
                            {
                                if (shp.HasTable == MsoTriState.msoTrue)
                                {
                                    foreach (Row tableRow in shp.Table.Rows)
                                    {
                                        foreach (Cell tableCell in tableRow.Cells)
                                        {
                                            // The three breaks below unwind the cell, row and
                                            // shape loops once any cell matches.
                                            if (tableCell.Shape.TextFrame.TextRange.Text.Contains(v.Parameters["TextInCell"]))//Se agrego este validación dado que el contenido de las celda no permanecia igual, con el doument type se debe modificar el archivo final
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                        if (v.bCorrect)
                                            break;
                                    }
                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;
                    // Passes on an exact, case-sensitive match between the presentation Name and
                    // NameDocument; for a saved presentation Name includes the extension.
                    case LMSOPowerPointVal.MS365_UnifyDocumentName:
                        if (pptPresentation != null)
                        {
                            if (pptPresentation.Name == v.Parameters["NameDocument"])
                                v.bCorrect = true;
                        }
                        break;
                    case LMSOPowerPointVal.PPT_Charts_AnimateSimulator:// = 9998,
                        if (pptPresentation != null)
                        {
                            // Every chart on the given slide is read with no early break, and
                            // there is no try, so an error reading any chart's data ends the check
                            // in the outer catch.
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)//Obtenemos los shapes del slide
                            {
                                // HasChart is an MsoTriState, so it is compared with msoTrue
                                // rather than used as a bool.
                                if (Shape.HasChart == MsoTriState.msoTrue)//Valida que el shape contenga una gráfica
                                {
                                    // Sheets[1] and the count member are resolved late through the
                                    // chart's workbook. The cell count is compared as text with
                                    // TotalCells. bCorrect is not reset for later charts.
                                    if (Shape.Chart.ChartData.Workbook.Sheets[1].Worksheet.Cells.ListObject.Range.count.ToString() == v.Parameters["TotalCells"])
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                        }
                        break;
                    // Runs across two calls. Until the list from PowerPointGetUndoStack contains
                    // the autoText.InsertSlide entry, a call only adds a "flag" key to
                    // v.Parameters. Once that key exists, later calls search every shape for each
                    // '|'-separated text in TextInTheSlide and pass when all of them have been
                    // found.
                    case LMSOPowerPointVal.MS365_PresentTaggingLabelAddSection:// = 2465,
                        if (pptPresentation != null)
                        {
                            if (v.Parameters.ContainsKey("flag"))
                            {
                                List<string> lstSlideTextList = v.Parameters["TextInTheSlide"].Split('|').ToList();//Correspondiente a los textos de slide
                                // lstSlideTextList is enumerated while found texts are removed
                                // from this separate copy, because removing from the list being
                                // enumerated would throw. Example: "A|B" passes once one shape
                                // contains A and the same or another shape contains B.
                                List<string> lSlideTxtList = v.Parameters["TextInTheSlide"].Split('|').ToList();//Correspondiente a los textos de slide

                                foreach (Slide slide in pptPresentation.Slides)//Obtenemos el total de slide
                                {
                                    foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in slide.Shapes)//Obtenemos los shapes de cada slide
                                    {
                                        // Each shape is checked against every expected text, so
                                        // one shape can account for several of them.
                                        foreach (string slideTxt in lstSlideTextList)
                                        {
                                            try
                                            {
                                                // Shapes whose TextEffect text can't be read are
                                                // skipped by the empty catch; the test is
                                                // case-sensitive.
                                                if (Shape.TextEffect.Text.Contains(slideTxt))
                                                {
                                                    lSlideTxtList.Remove(slideTxt);

                                                    // A text found in two shapes is removed once; the
                                                    // second Remove finds nothing and leaves the count
                                                    // as it is.
                                                    if (lSlideTxtList.Count == 0)
                                                    {
                                                        v.bCorrect = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        // Together with the check below, this unwinds the shape
                                        // and slide loops after the last text is found.
                                        if (v.bCorrect)
                                            break;
                                    }
                                    if (v.bCorrect)
                                        break;
                                }
                            }
                            else
                            {
                                // The undo list is read only in this first phase; once "flag"
                                // exists it is no longer consulted.
                                if (LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.InsertSlide))
                                {
                                    // The key is added to v itself, so the next call with the same
                                    // v takes the search branch. Add is reached only when "flag"
                                    // is absent, so it does not throw on a duplicate key.
                                    v.Parameters.Add("flag", "flag");//Se marca que ya se ejecutó la inserción del slide
                                }
                            }
                        }
                        break;
                    // Passes when any shape on the slide at SlideIndex has a name containing
                    // "Slide Zoom", matched case-sensitively.
                    case LMSOPowerPointVal.MS365_PresentTaggingLabelAddSummaryZoom:// = 2475,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)//Obtenemos los shapes del slide
                            {
                                if (Shape.Name.Contains("Slide Zoom"))
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Active is an MsoTriState and is compared by its enum text.
                    // Presentation.SlideShowWindow is read directly, so when no slide show is
                    // running the error goes to the outer catch.
                    case LMSOPowerPointVal.MS365_PresentSlideShow_PowerPointSlideShowInstance://2522
                        if (pptPresentation != null)
                        {
                            v.bCorrect = pptPresentation.SlideShowWindow.Active.ToString() == "msoTrue";
                        }
                        break;
                    case LMSOPowerPointVal.MS365_PresentTaggingLabelAddZoom:// = 2525,
                        if (pptPresentation != null)
                        {
                            // The undo list must hold autoText.CreateSummaryZoom before any shape
                            // is looked at, so a shape named "Summary Zoom" alone is not enough.
                            if (LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.CreateSummaryZoom))//Se insertado un zoom se valida que dicho zoom hubice sido insertado 
                            {
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape Shape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)//Obtenemos los shapes del slide
                                {
                                    // The name match is case-sensitive and on a substring, so
                                    // "Summary Zoom 2" also counts.
                                    if (Shape.Name.Contains("Summary Zoom"))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // Walks the window tree from PptHwnd along the class names in RoutePPT2016,
                    // asks GetElementText for TabItem controls and passes when one named
                    // autoText.Zoom or autoText.ZoomFormat is selected.
                    case LMSOPowerPointVal.MS365_TextUsingGenericZoom:// = 2526,
                        if (pptPresentation != null)
                        {
                            object oCurite = null;

                            //Diagnostic type window for 2016 - 2013: //================================
                            List<LMSOWindowElemntCondition> RoutePPT2016 = new List<LMSOWindowElemntCondition>(){
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),

                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"), new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"), new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"), new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"), new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIPanViewer"), new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUITabGroup"), new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIRibbonTab")};
                            //=====================================================

                            AutomationElementCollection elementConCollection = null;
                            // GetElementText fills sCurite and elementConCollection through ref;
                            // only the collection is read afterwards.
                            string sCurite = "";

                            // When no element is found the call returns false and bCorrect keeps
                            // its incoming value.
                            if (LMSOWindowElements.GetElementText(PptHwnd, null, RoutePPT2016, ControlType.TabItem, ref sCurite, ref elementConCollection))
                            {
                                foreach (AutomationElement automationElementAux in elementConCollection)
                                {
                                    AutomationElement.AutomationElementInformation automationElementInformation = automationElementAux.Current;

                                    // Either of the two autoText names is accepted, so the same
                                    // route serves both tab labels.
                                    if (automationElementInformation.Name == autoText.Zoom
                                        || automationElementInformation.Name == autoText.ZoomFormat)
                                    {
                                        // TryGetCurrentPattern leaves oCurite null when the tab
                                        // does not support SelectionItemPattern; the cast then
                                        // yields null and reading Current throws into the outer
                                        // catch, which reports it.
                                        automationElementAux.TryGetCurrentPattern(SelectionItemPattern.Pattern, out oCurite);
                                        SelectionItemPattern.SelectionItemPatternInformation selectionItemInfo = ((SelectionItemPattern)oCurite).Current;

                                        if (selectionItemInfo.IsSelected)
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // First counts shapes whose names contain "Slide Zoom" on the slide at
                    // SlideIndex; the dialog is read only when that count is one less than
                    // SlideLinkIndex. Example: SlideLinkIndex "3" needs exactly two such shapes.
                    // It then finds the check box whose help text equals SlideIndexAndTitle and
                    // passes when it is on.
                    case LMSOPowerPointVal.MS365_Text_LinkOption:// = 2531,
                        if (pptPresentation != null)
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0; //Cuenta el total de seleciones y vincula en a cual slide v.Parameters["SlideLinkIndex"]) se referira la referencia vinculante
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]) - 1)
                            {
                                //Diagnostic type window for 365: //==============================================
                                List<LMSOWindowElemntCondition> RoutePPT365 = new List<LMSOWindowElemntCondition>(){
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIDialog"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUINetUIDialog"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIGroupBox"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIScrollViewer"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                   new LMSOWindowElemntCondition(AutomationElement.HelpTextProperty, v.Parameters["SlideIndexAndTitle"])
                                    };
                                //=====================================================

                                AutomationElementCollection elementConCollection = null;
                                string sCurite = "";

                                // The route ends with a help-text condition, so the collection
                                // holds the check box for the slide named in SlideIndexAndTitle.
                                if (LMSOWindowElements.GetElementText(PptHwnd, null, RoutePPT365, ControlType.CheckBox, ref sCurite, ref elementConCollection))
                                {
                                    // Only the first element is read; an empty collection makes
                                    // this index throw into the outer catch.
                                    AutomationElement automationElementAux = elementConCollection[0];
                                    object oCurite = null;

                                    automationElementAux.TryGetCurrentPattern(TogglePattern.Pattern, out oCurite);
                                    TogglePattern.TogglePatternInformation selectionItemInfo = ((TogglePattern)oCurite).Current;

                                    // Off or Indeterminate leaves bCorrect unchanged.
                                    if (selectionItemInfo.ToggleState == ToggleState.On)
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                        }
                        break;
                    // Here the zoom count must equal SlideLinkIndex itself, unlike the link-option
                    // case. The route runs through the ribbon element named
                    // autoText.AutoTRobbinZoom down to check boxes, and any box named ReturnToZoom
                    // or ReturnToZoom2 that is on sets bCorrect.
                    case LMSOPowerPointVal.MS365_Text_ReturnToZoom:// = 2532,
                        if (pptPresentation != null)
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]))
                            {
                                //Diagnostic type window for 365: //==============================================
                                List<LMSOWindowElemntCondition> RoutePPT365 = new List<LMSOWindowElemntCondition>(){
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.AutoTRobbinZoom),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIOrderedGroup"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIChunk"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUICheckbox")
                                    };
                                //=====================================================

                                AutomationElementCollection elementConCollection = null;
                                string sCurite = "";

                                if (LMSOWindowElements.GetElementText(PptHwnd, null, RoutePPT365, ControlType.CheckBox, ref sCurite, ref elementConCollection))
                                {
                                    // The Count test avoids reading an empty collection; there is
                                    // no break below, so every returned check box is examined.
                                    if (elementConCollection.Count > 0)
                                    {
                                        foreach (AutomationElement automationElementAux in elementConCollection)
                                        {
                                            object oCurite = null;

                                            // Boxes with other names are ignored even though the
                                            // route returns every check box in that ribbon chunk.
                                            if (automationElementAux.Current.Name == autoText.ReturnToZoom
                                                || automationElementAux.Current.Name == autoText.ReturnToZoom2)
                                            {
                                                automationElementAux.TryGetCurrentPattern(TogglePattern.Pattern, out oCurite);
                                                TogglePattern.TogglePatternInformation selectionItemInfo = ((TogglePattern)oCurite).Current;

                                                if (selectionItemInfo.ToggleState == ToggleState.On)
                                                {
                                                    v.bCorrect = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Reads the spinner reached by the route that ends at the element named
                    // autoText.Duration, and passes when its value text starts with Duration.
                    // Because of StartsWith, a Duration of "1" matches "1.00" and also "10.00".
                    case LMSOPowerPointVal.MS365_Text_Durationofeachslideinzoom_option:// = 2533,
                        if (pptPresentation != null)
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]))
                            {
                                //Diagnostic type window for 365: //=======================================
                                List<LMSOWindowElemntCondition> RoutePPT365 = new List<LMSOWindowElemntCondition>(){
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.AutoTRobbinZoom),
                                new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIOrderedGroup"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIChunk"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"),
                                        new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.Duration)
                                    };
                                //=====================================================

                                AutomationElementCollection elementConCollection = null;
                                string sCurite = "";

                                // The control type asked for is Spinner, so only spinners along
                                // the route are returned.
                                if (LMSOWindowElements.GetElementText(PptHwnd, null, RoutePPT365, ControlType.Spinner, ref sCurite, ref elementConCollection))
                                {
                                    AutomationElement automationElementAux = elementConCollection[0];
                                    object oCurite = null;

                                    // The value is read through ValuePattern; a spinner without it
                                    // leaves oCurite null and the next line throws into the outer
                                    // catch.
                                    automationElementAux.TryGetCurrentPattern(ValuePattern.Pattern, out oCurite);
                                    ValuePattern.ValuePatternInformation selectionItemInfo = ((ValuePattern)oCurite).Current;

                                    if (selectionItemInfo.Value.StartsWith(v.Parameters["Duration"]))
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                        }
                        break;
                    // After the same zoom count test as the other zoom cases, each shape named
                    // with "Slide Zoom" is checked, and the first whose SoftEdge.Type enum text
                    // equals SoftEdgeType passes.
                    case LMSOPowerPointVal.MS365_Text_Soft_Edges:// = 2534,
                        if (pptPresentation != null) //Funciona para presentación 2013 - 2016 - 365
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]))
                            {
                                // The slide's shapes are walked a second time here, now reading
                                // SoftEdge on the zoom shapes only.
                                foreach (Microsoft.Office.Interop.PowerPoint.Shape objShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)//Access to shape
                                {
                                    if (objShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                    {
                                        if (objShape.SoftEdge.Type.ToString() == v.Parameters["SoftEdgeType"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // After the zoom count test, follows the ribbon route through the zoom style
                    // elements named by autoText and passes when the first Button found has
                    // ToggleState On.
                    case LMSOPowerPointVal.MS365_Styles_Dithertradionalview: // = 2535,
                        if (pptPresentation != null)
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]))
                            {
                                //Diagnostic type window for 365: //==============================================
                                List<LMSOWindowElemntCondition> RoutePPT365 = new List<LMSOWindowElemntCondition>{
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, "MsoDockTop"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.AutoTRobbinZoom),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIOrderedGroup"),
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.AutoTRobbinZoomStyle),
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.AutoTRobbinZoomStyleOpt)
                                };
                                //=====================================================

                                AutomationElementCollection elementConCollection = null;
                                string sCurite = "";

                                // The route's first condition matches on the Name property
                                // "MsoDockTop", while the other routes start from the
                                // "MsoCommandBarDock" class name.
                                if (LMSOWindowElements.GetElementText(PptHwnd, null, RoutePPT365, ControlType.Button, ref sCurite, ref elementConCollection))
                                {
                                    AutomationElement automationElementAux = elementConCollection[0];
                                    object oCurite = null;

                                    automationElementAux.TryGetCurrentPattern(TogglePattern.Pattern, out oCurite);
                                    TogglePattern.TogglePatternInformation selectionItemInfo = ((TogglePattern)oCurite).Current;

                                    if (selectionItemInfo.ToggleState == ToggleState.On)
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                        }
                        break;
                    // Two-call check on how many autoText.ChangeImage entries the undo list holds.
                    // The first call that passes the zoom count stores that number under "Before";
                    // later calls pass only when the number has grown. Example: 1 entry when
                    // recorded and 2 now gives 2 > 1 and true; still 1 gives false, since bCorrect
                    // is assigned on every later call.
                    case LMSOPowerPointVal.MS365_Styles_Alternateview_Squar: // = 2536,
                        if (pptPresentation != null)
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]))
                            {
                                if (v.Parameters.ContainsKey("Before"))//Validación optiva dado que en este ejercicio se tienen multiples validaciones insersión pega, cambió Zoom
                                {
                                    // Both counts come from fresh reads of PowerPointGetUndoStack,
                                    // so the comparison is between the stored count and the list's
                                    // state now.
                                    v.bCorrect = LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Where(a => a == autoText.ChangeImage).Count() > int.Parse(v.Parameters["Before"]);
                                }
                                else
                                {
                                    // Stored as text because v.Parameters holds strings; the next
                                    // call parses it back with int.Parse.
                                    v.Parameters.Add("Before", LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Where(a => a == autoText.ChangeImage).Count().ToString());
                                }
                            }                            
                        }
                        break;
                    // After the zoom count test, finds the radio button named
                    // autoText.AutoTFormtatSquart inside a scroll viewer radio group and passes
                    // when the first one returned is selected.
                    case LMSOPowerPointVal.MS365_Styles_Makeitdefault: // = 2537,                        
                        if (pptPresentation != null)
                        {
                            //Obtener el total del Slide basado en la selección de un objeto //=================    
                            int iTotalShapesFromCurrentSlide = 0;
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Name.Contains("Slide Zoom")) //Zoom tiene tipo msoPicture en el elemento ifShape
                                {
                                    iTotalShapesFromCurrentSlide += 1;
                                }
                            }
                            //=================================================================================

                            if (iTotalShapesFromCurrentSlide == int.Parse(v.Parameters["SlideLinkIndex"]))
                            {
                                //Diagnostic type window for 365: //==============================================
                                List<LMSOWindowElemntCondition> RoutePPT365 = new List<LMSOWindowElemntCondition>{
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBarDock"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoWorkPane"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NUIPane"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIHWNDElement"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUInetpane"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIScrollViewer"),
                                    new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIRadioGroup"),                                    
                                    new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.AutoTFormtatSquart)
                                };
                               //=====================================================

                                AutomationElementCollection elementConCollection = null;
                                string sCurite = "";

                                if (LMSOWindowElements.GetElementText(PptHwnd, null, RoutePPT365, ControlType.RadioButton, ref sCurite, ref elementConCollection))
                                {
                                    // Only the first element is read; an empty collection throws
                                    // into the outer catch.
                                    AutomationElement automationElementAux = elementConCollection[0];
                                    object oCurite = null;

                                    automationElementAux.TryGetCurrentPattern(SelectionItemPattern.Pattern, out oCurite);
                                    SelectionItemPattern.SelectionItemPatternInformation selectionItemInfo = ((SelectionItemPattern)oCurite).Current;

                                    if (selectionItemInfo.IsSelected)
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }                            
                        }
                        break;
                    // Runs only once the undo list contains autoText.Paste. The first-row cell of
                    // each column of tables on the slide at SlideIndex is compared with the
                    // '|'-separated Headers, and each header found is removed; the check passes
                    // when none are left. Example: "Id|Name" passes on first-row cells reading
                    // "Name" and "Id" in any order.
                    case LMSOPowerPointVal.MS365_PresentTaggingLabelPasteTable:// = 2467,
                        if (pptPresentation != null && LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.Paste))
                        {
                            List<string> lHeaderList = v.Parameters["Headers"].Split('|').ToList();//Correspondiente a los encabezados de la tabla
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                // Only shapes whose Type text is "msoTable" are read; HasTable is
                                // not used here.
                                if (ifShape.Type.ToString() == "msoTable")
                                {
                                    foreach (Microsoft.Office.Interop.PowerPoint.Column tableColumn in ifShape.Table.Columns)
                                    {
                                        // Example: a cell reading "Customer" and "Name" on two
                                        // lines inside one cell becomes "Customer Name".
                                        string sHeader = tableColumn.Cells[1].Shape.TextFrame.TextRange.Text.Replace("\u000B", " ");//Los saltos de línea dentro de la celda se reemplazan por espacios
                                        if (lHeaderList.Contains(sHeader))
                                        {
                                            // Remove drops only the first equal entry, so a header
                                            // listed twice in Headers needs two columns with that
                                            // text.
                                            lHeaderList.Remove(sHeader);
                                            if (lHeaderList.Count == 0)
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Once every header is found, this leaves the shape loop, so
                                // tables on the rest of the slide are not read.
                                if (v.bCorrect)
                                    break;
                            }
                        }
                        break;
                    // Shapes are matched by the numeric text "30" of their Type, which
                    // Enum.ToString yields when the value has no named member in the referenced
                    // MsoShapeType; Rotation is then compared by its float text.
                    case LMSOPowerPointVal.MS365_Model3D_Rotate:// = 2473,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    if (ifShape.Rotation.ToString() == v.Parameters["Rotation"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // Passes as soon as the slide at SlideIndex holds any shape of that type; none
                    // of its properties are compared.
                    case LMSOPowerPointVal.MS365_ScipyorDecks:// = 2503,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Type.ToString() == "30")//Modelo 3D
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // View holds "x,y,z". The shape is read through dynamic, so Model3D and its
                    // rotations are looked up at run time, and each rotation's text must equal the
                    // matching part. Example: "0,90,0" needs RotationX 0, RotationY 90 and
                    // RotationZ 0.
                    case LMSOPowerPointVal.MS365_Model3D_Views:// = 2504,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    try
                                    {
                                        // A View with fewer than three parts throws
                                        // IndexOutOfRangeException, which the empty catch swallows
                                        // before moving to the next shape.
                                        string[] sView = v.Parameters["View"].Split(',');//Rotación X, Y, Z de la vista
                                        dynamic model3DShape = ifShape;
                                        if (model3DShape.Model3D.RotationX.ToString() == sView[0]
                                            && model3DShape.Model3D.RotationY.ToString() == sView[1]
                                            && model3DShape.Model3D.RotationZ.ToString() == sView[2])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        break;
                    // bCorrect starts true for each such shape and is cleared by any enabled
                    // dimension that differs; ValidateHeight and ValidateWidth must be exactly
                    // "True". With both flags off, the first such shape passes with no comparison.
                    case LMSOPowerPointVal.MS365_Model3D_Size:// = 2505,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    try
                                    {
                                        v.bCorrect = true;
                                        // ConvertUnists is called with 1 here, not 2 as in the
                                        // table and movie cases, and its text must equal the
                                        // parameter exactly.
                                        if (v.Parameters["ValidateHeight"] == "True" && !v.Parameters["Height"].Equals(ConvertUnists(ifShape.Height, 1)))
                                            v.bCorrect = false;
                                        if (v.Parameters["ValidateWidth"] == "True" && !v.Parameters["Width"].Equals(ConvertUnists(ifShape.Width, 1)))
                                            v.bCorrect = false;
                                        // A shape that fails leaves bCorrect false and the loop
                                        // goes on, so a later shape of that type can still pass.
                                        if (v.bCorrect)
                                            break;
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        break;
                    // bCorrect starts true for each such shape and each enabled axis whose
                    // CameraPosition text differs clears it. Example: ValidateX "True" and
                    // ValidateY "False" compare only CameraPositionX with the X parameter.
                    case LMSOPowerPointVal.MS365_Model3D_CameraPosition:// = 2506,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    try
                                    {
                                        // dynamic lets Model3D and the camera positions be reached
                                        // at run time from the Shape interop type.
                                        dynamic model3DShape = ifShape;
                                        v.bCorrect = true;
                                        if (v.Parameters["ValidateX"] == "True")
                                        {
                                            if (model3DShape.Model3D.CameraPositionX.ToString() != v.Parameters["CameraPositionX"])
                                                v.bCorrect = false;
                                        }
                                        if (v.Parameters["ValidateY"] == "True")
                                        {
                                            if (model3DShape.Model3D.CameraPositionY.ToString() != v.Parameters["CameraPositionY"])
                                                v.bCorrect = false;
                                        }
                                        if (v.Parameters["ValidateZ"] == "True")
                                        {
                                            if (model3DShape.Model3D.CameraPositionZ.ToString() != v.Parameters["CameraPositionZ"])
                                                v.bCorrect = false;
                                        }
                                        if (v.bCorrect)
                                            break;
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        break;
                    // Transparency is a float compared by its text, so "0.5" matches 0.5; shapes
                    // that throw are skipped by the empty catch.
                    case LMSOPowerPointVal.MS365_Model3D_Transparency:// = 2507,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Type.ToString() == "30")//Modelo 3D
                                    {
                                        if (ifShape.Fill.Transparency.ToString() == v.Parameters["Transparency"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // The fill type is tested twice, first by enum text and then by enum value.
                    // Each test has its own try, so an error in the first still lets the second
                    // run, and either pass leaves the loop.
                    case LMSOPowerPointVal.MS365_Model3D_SolidFill:// = 2508,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    try
                                    {
                                        if (ifShape.Fill.Type.ToString() == "msoFillSolid")
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                    catch (Exception) { }
                                    try
                                    {
                                        if (ifShape.Fill.Type.Equals(MsoFillType.msoFillSolid))
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        break;
                    // ForeColor.RGB is an integer compared as text with Color, so Color must hold
                    // that decimal number. There is no try here, so an error on any such shape
                    // ends the check in the outer catch.
                    case LMSOPowerPointVal.MS365_Model3D_FillColor:// = 2509,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    if (ifShape.Fill.ForeColor.RGB.ToString() == v.Parameters["Color"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // ThreeD.PresetCamera is compared by its enum member name with Perspective;
                    // shapes whose ThreeD can't be read are skipped by the empty catch.
                    case LMSOPowerPointVal.MS365_Model3D_Perspective:// = 2510,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                if (ifShape.Type.ToString() == "30")//Modelo 3D
                                {
                                    try
                                    {
                                        if (ifShape.ThreeD.PresetCamera.ToString() == v.Parameters["Perspective"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.MS365_Model3D_Reset:// = 2511,
                        // The result is assigned, so bCorrect becomes false when neither of the
                        // two autoText reset entries is in the list PowerPointGetUndoStack
                        // returns; the list is fetched separately for each test.
                        v.bCorrect = LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.Reset3DModelAndSize)
                            || LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.Reset3DModelAndSize365Entreprese);
                        break;
                    // Zoom and pan are independent: each flag that is "True" and whose autoText
                    // entry appears sets bCorrect, so with both flags on, either action alone
                    // passes. Both ValidateZoom and ValidatePan keys are read, so both must exist.
                    case LMSOPowerPointVal.MS365_Model3D_PanZoom:// = 2512,
                        if (pptPresentation != null)
                        {
                            if (v.Parameters["ValidateZoom"] == "True" && LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.Zoom3DModel))
                                v.bCorrect = true;
                            if (v.Parameters["ValidatePan"] == "True" && LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.Pan3DModel))
                                v.bCorrect = true;
                        }
                        break;
                    // The print cases compare one PrintOptions enum by its member name with Type
                    // and assign the result, so a mismatch sets bCorrect to false.
                    case LMSOPowerPointVal.MS365_Print_RangeType:// = 2485,
                        if (pptPresentation != null)
                        {
                            v.bCorrect = pptPresentation.PrintOptions.RangeType.ToString() == v.Parameters["Type"];
                        }
                        break;
                    case LMSOPowerPointVal.MS365_Print_OutputType:// = 2486,
                        if (pptPresentation != null)
                        {
                            v.bCorrect = pptPresentation.PrintOptions.OutputType.ToString() == v.Parameters["Type"];
                        }
                        break;
                    case LMSOPowerPointVal.MS365_Print_ColorType:// = 2487,
                        if (pptPresentation != null)
                        {
                            v.bCorrect = pptPresentation.PrintOptions.PrintColorType.ToString() == v.Parameters["Type"];
                        }
                        break;
                    // The video cases find the shape whose Name equals VideoName exactly on the
                    // slide at SlideIndex. Here its AutoShapeType enum text must equal ShapeType.
                    case LMSOPowerPointVal.MS365_Video_ShapeType:// = 2488,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Name == v.Parameters["VideoName"])
                                    {
                                        if (ifShape.AutoShapeType.ToString() == v.Parameters["ShapeType"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // Shadow.Visible is an MsoTriState, so Shadow must hold its member name, such
                    // as "msoTrue".
                    case LMSOPowerPointVal.MS365_Video_Shadow:// = 2489,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Name == v.Parameters["VideoName"])
                                    {
                                        if (ifShape.Shadow.Visible.ToString() == v.Parameters["Shadow"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // bCorrect is reset to true for each shape named VideoName and cleared by any
                    // enabled dimension that differs. There is no break, so when several shapes
                    // share the name, the last one decides.
                    case LMSOPowerPointVal.MS365_Video_Size:// = 2490,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Name == v.Parameters["VideoName"])
                                    {
                                        v.bCorrect = true;
                                        if (v.Parameters["ValidateHeight"] == "True" && !v.Parameters["Height"].Equals(ConvertUnists(ifShape.Height, 1)))
                                            v.bCorrect = false;
                                        if (v.Parameters["ValidateWidth"] == "True" && !v.Parameters["Width"].Equals(ConvertUnists(ifShape.Width, 1)))
                                            v.bCorrect = false;
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // Unlike the PlaybeakOption case, StartPoint is not parsed; its integer text
                    // is compared directly with StartPoint.
                    case LMSOPowerPointVal.MS365_Video_StartPoint:// = 2491,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Name == v.Parameters["VideoName"])
                                    {
                                        if (ifShape.MediaFormat.StartPoint.ToString() == v.Parameters["StartPoint"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // The first shape whose TextEffect text contains Text and whose preset effect
                    // name equals TextStyle passes; shapes whose TextEffect can't be read are
                    // skipped.
                    case LMSOPowerPointVal.MS365_Text_WordArtStyle:// = 2492,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.TextEffect.Text.Contains(v.Parameters["Text"]))
                                    {
                                        if (ifShape.TextEffect.PresetTextEffect.ToString() == v.Parameters["TextStyle"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // Any shape on the slide with non-null, non-empty AlternativeText passes; the
                    // text itself is not compared.
                    case LMSOPowerPointVal.MS365_Accessibility_AltText:// = 2494,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.AlternativeText != null && ifShape.AlternativeText != "")
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.MS365_Accessibility_CheckAccessibility:// = 2495,
                        // Depends only on WindowNamesOpenedList, so it needs no open presentation;
                        // the result is assigned directly.
                        v.bCorrect = WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.PowerPointAccessibilityChecker);
                        break;
                    case LMSOPowerPointVal.MS365_Protect_MarkAsFinal:// = 2496,
                        if (pptPresentation != null)
                        {
                            // Final is the presentation's read-only marking flag and is copied
                            // straight into bCorrect.
                            v.bCorrect = pptPresentation.Final;
                        }
                        break;
                    case LMSOPowerPointVal.MS365_Export_FileType:// = 2497,
                        // GetFiles takes Extension as a search pattern, so a form like "*.pdf"
                        // matches by extension. Only sMyProjectsFilesPath itself is searched, not
                        // its subfolders, and any matching file there passes.
                        v.bCorrect = new DirectoryInfo(sMyProjectsFilesPath).GetFiles(v.Parameters["Extension"]).Count() > 0;
                        break;
                    // Reading Chart on a shape that has no chart throws and the empty catch skips
                    // it; the first chart whose ChartType name equals TypeChart passes.
                    case LMSOPowerPointVal.MS365_Charts_ChartType:// = 2501,
                        if (pptPresentation != null)
                        {
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape ifShape in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].Shapes)
                            {
                                try
                                {
                                    if (ifShape.Chart.ChartType.ToString() == v.Parameters["TypeChart"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        break;
                    // Animations is a '|'-separated list of MsoAnimEffect member names. Each
                    // effect in the slide's main sequence removes one matching name, and the check
                    // passes once the list is empty. Example: "msoAnimEffectFade|msoAnimEffectFly"
                    // needs both effects in the sequence, in any order.
                    case LMSOPowerPointVal.MS365_Animation_Effects:// = 2517,
                        if (pptPresentation != null)
                        {
                            List<string> lAnimationList = v.Parameters["Animations"].Split('|').ToList();
                            foreach (Microsoft.Office.Interop.PowerPoint.Effect effect in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].TimeLine.MainSequence)
                            {
                                if (lAnimationList.Contains(effect.EffectType.ToString()))
                                {
                                    // Removing one entry per effect means a name listed twice
                                    // needs two effects of that type.
                                    lAnimationList.Remove(effect.EffectType.ToString());
                                    if (lAnimationList.Count == 0)
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // Each entry is "EffectType,duration". For each entry the main sequence is
                    // scanned for an effect of that type whose duration, rounded to two places,
                    // equals the number. Example: "msoAnimEffectFade,0.5" matches a fade lasting
                    // 0.5 or 0.501 seconds.
                    case LMSOPowerPointVal.MS365_Animation_EffectsDuration:// = 2519,
                        if (pptPresentation != null)
                        {
                            string[] aAnimationsAndTime = v.Parameters["AnimationsAndTime"].Split('|');
                            // Entries are removed from this copy while the array is enumerated, so
                            // the outer loop is not disturbed.
                            List<string> lAnimationsAndTime = aAnimationsAndTime.ToList();
                            foreach (string sAnimationAndTime in aAnimationsAndTime)
                            {
                                string[] aValues = sAnimationAndTime.Split(',');//Animación, duración
                                foreach (Microsoft.Office.Interop.PowerPoint.Effect effect in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].TimeLine.MainSequence)
                                {
                                    // double.Parse follows the current culture, so the duration
                                    // must use its decimal separator.
                                    if (effect.EffectType.ToString() == aValues[0] && Math.Round((double)effect.Timing.Duration, 2) == double.Parse(aValues[1]))
                                    {
                                        lAnimationsAndTime.Remove(sAnimationAndTime);
                                        if (lAnimationsAndTime.Count == 0)
                                        {
                                            v.bCorrect = true;
                                            // This break only leaves the effect loop; the outer
                                            // loop has no entries left by then, so it ends as
                                            // well.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Each entry is "EffectType,TriggerType" with both as enum member names, for
                    // example "msoAnimEffectFade,msoAnimTriggerAfterPrevious"; the check passes
                    // once every entry has matched an effect in the main sequence.
                    case LMSOPowerPointVal.MS365_Animation_EffectsTriggerType:// = 2520,
                        if (pptPresentation != null)
                        {
                            string[] aAnimationsAndTrigger = v.Parameters["AnimationsAndTriggerType"].Split('|');
                            List<string> lAnimationsAndTrigger = aAnimationsAndTrigger.ToList();
                            foreach (string sAnimationAndTrigger in aAnimationsAndTrigger)
                            {
                                string[] aValues = sAnimationAndTrigger.Split(',');//Animación, tipo de desencadenador
                                foreach (Microsoft.Office.Interop.PowerPoint.Effect effect in pptPresentation.Slides[int.Parse(v.Parameters["SlideIndex"])].TimeLine.MainSequence)
                                {
                                    if (effect.EffectType.ToString() == aValues[0])
                                    {
                                        // An effect of the right type with another trigger is
                                        // skipped, and a later effect of the same type can still
                                        // match the entry.
                                        if (effect.Timing.TriggerType.ToString() == aValues[1])
                                        {
                                            lAnimationsAndTrigger.Remove(sAnimationAndTrigger);
                                            if (lAnimationsAndTrigger.Count == 0)
                                            {
                                                v.bCorrect = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.PPT_Presentation_InkDrawingAndWriting: //= 2523,
                        if (pptPresentation != null)
                        {
                            // Either of the two autoText ink entries in the undo list passes; the
                            // single | evaluates both lookups.
                            if (LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.InkDrawingAndWriting)
                                | LMSOSysTools.PowerPointGetUndoStack(pptPresentation).Contains(autoText.InkDrawingAndWriting2))
                                v.bCorrect = true;
                        }
                        break;
                }
            }
            catch (COMException eX)
            {
                // COM errors with any of the listed codes end the check with no report and
                // v.bCorrect unchanged; every other COM code is reported as SystemFailure with its
                // message.
                if (eX.ErrorCode != -2147418111 && eX.ErrorCode != -2146823683 && eX.ErrorCode != -2147417846 && eX.ErrorCode != -2147188160 && eX.ErrorCode != -2147188720 && eX.ErrorCode != -2146827864 && eX.ErrorCode != -2147417848 && eX.ErrorCode != -2147188160 && eX.ErrorCode != -2147467259 && eX.ErrorCode != -2147188160)
                {
                    LMSO_ValidationPerformed_Event(LMSOEnums.LMSOValidationEstatus.SystemFailure,
                              string.Format("Failed on LMSO_Validate, COMException error: {0}", eX.Message));
                }
            }
            catch (Exception eX)
            {
                // Any exception that is not a COMException, such as a FormatException from a parse
                // or a KeyNotFoundException for an absent parameter, is reported as SystemFailure.
                LMSO_ValidationPerformed_Event(LMSOEnums.LMSOValidationEstatus.SystemFailure,
                              string.Format("Failed on LMSO_Validate, Error: {0}", eX.Message));
            }
        }
        
    }
}
