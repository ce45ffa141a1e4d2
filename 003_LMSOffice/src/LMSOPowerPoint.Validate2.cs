/*
 * Checks a PowerPoint exercise answer against the live presentation through Office interop. The
 * single method switches on the validation kind in v.PowerPointValidation. It reads expected
 * values from the string dictionary v.Parameters and compares them with properties of
 * pptPresentation or the application object ppt, setting v.bCorrect to true on a match. Several
 * kinds work across repeated calls: a first call stores a baseline in v.Parameters and a later
 * call compares against it, so the same LMSOValidation object must be passed each time. COM errors
 * with listed codes are dropped silently, while any other error reports an aborted validation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IxroNo;
using LMSOEnums;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

using PowerOffice = Microsoft.Office.Interop.PowerPoint;
using PowerCore = Microsoft.Office.Core;

namespace LMSOffice
{
    public partial class LMSOPowerPoint : LMSOOfficeApp
    {
        /// <summary>
        /// Runs one check for the given validation. Question is not read here. The result is given
        /// only by raising v.bCorrect, and no branch sets it to false, so a failed check leaves
        /// whatever value v.bCorrect held before the call. A missing key in v.Parameters or an
        /// unparsable number throws and ends up in the general catch as an aborted validation.
        /// </summary>
        private void LMSOPowerPoint2(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                // Most cases compare text forms: enum values and numbers are turned into strings
                // with ToString and matched against the parameter strings. Parameters must
                // therefore use the enum member names and the number format of the current
                // culture.
                LMSOPowerPointVal o = v.PowerPointValidation;
                switch (o)
                {
                    case LMSOPowerPointVal.pptCompatibilidadDeAnalisisDeUsabilidadRelacionadoConTituloAutorTemasStatus: //2244
                        // Passes when each of the three built-in properties Title, KeyWords and
                        // Content status contains its parameter, ignoring case. The parameter keys
                        // are Title, KeyWords and ContenStatus. Because IndexOf returns 0 for an
                        // empty search string, an empty parameter matches any property value.
                        if (pptPresentation != null && (LMSOSysTools.GetDocumentProperty(pptPresentation.BuiltInDocumentProperties, "Title").IndexOf(v.Parameters["Title"], StringComparison.OrdinalIgnoreCase) > -1 && LMSOSysTools.GetDocumentProperty(pptPresentation.BuiltInDocumentProperties, "KeyWords").IndexOf(v.Parameters["KeyWords"], StringComparison.OrdinalIgnoreCase) > -1 && LMSOSysTools.GetDocumentProperty(pptPresentation.BuiltInDocumentProperties, "Content status").IndexOf(v.Parameters["ContenStatus"], StringComparison.OrdinalIgnoreCase) > -1))
                            v.bCorrect = true;
                        break;
                    case LMSOPowerPointVal.pptResultadoPladeado: //2246
                        // HighQuality is compared by its enum member name with a case-sensitive
                        // Equals, so Estado must be spelled exactly like that name.
                        if (pptPresentation != null && pptPresentation.PrintOptions.HighQuality.ToString().Equals(v.Parameters["Estado"]))
                            v.bCorrect = true;
                        break;
                    case LMSOPowerPointVal.pptImprimoConFormatoPersonalDiapositivas: //2247
                        // All four print options must match by enum name: Slide for the output
                        // type, Orden for the handout order, FitToPage, and Color for the print
                        // color type. A single mismatch leaves the result unchanged.
                        if (pptPresentation != null && pptPresentation.PrintOptions.OutputType.ToString().Equals(v.Parameters["Slide"]) && pptPresentation.PrintOptions.HandoutOrder.ToString().Equals(v.Parameters["Orden"]) && pptPresentation.PrintOptions.FitToPage.ToString().Equals(v.Parameters["FitToPage"]) && pptPresentation.PrintOptions.PrintColorType.ToString().Equals(v.Parameters["Color"]))
                            v.bCorrect = true;
                        break;
                    case LMSOPowerPointVal.pptCambioTipoPunteroVisualizacionMientrasPresentaExposicion: //2250
                        // SlideShowWindow is read with no local try here, so if reading it raises
                        // a COM error the outer catch handles it. Otherwise the check passes when
                        // the pointer type name equals Pointer.
                        if (pptPresentation != null && pptPresentation.SlideShowWindow.View.PointerType.ToString().Equals(v.Parameters["Pointer"]))
                            v.bCorrect = true;
                        break;
                    case LMSOPowerPointVal.pptAlineaTextoIzquierdaConListasVietas: //2276
                        // Slide is a 1-based slide index, and the count test keeps the Slides
                        // indexer in range for values above the count. Every shape on that slide
                        // is scanned, and any shape whose text contains TextContent, with case,
                        // can make the check pass.
                        if (pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            for (int s = 1; s <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; s++)
                            {
                                if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].TextFrame.TextRange.Text.IndexOf(v.Parameters["TextContent"]) > -1)
                                {
                                    // Paragraphs takes a start and a length, so the range
                                    // LineFirst to LineLast is turned into a count. For example,
                                    // LineFirst 2 and LineLast 4 give Paragraphs(2, 3), which
                                    // covers paragraphs 2, 3 and 4. The alignment of that range is
                                    // then compared by enum name with Align.
                                    PowerOffice.PpParagraphAlignment m = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].TextFrame.TextRange.Paragraphs(int.Parse(v.Parameters["LineFirst"]), int.Parse(v.Parameters["LineLast"]) - int.Parse(v.Parameters["LineFirst"]) + 1).ParagraphFormat.Alignment;
                                    if (m.ToString() == v.Parameters["Align"])
                                    {
                                        // The bullet visibility of the same paragraph range is
                                        // read only after the alignment matches, and is compared
                                        // with Bullet as a MsoTriState name. The shape loop does
                                        // not break on success, so later shapes are still read.
                                        PowerCore.MsoTriState mB = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].TextFrame.TextRange.Paragraphs(int.Parse(v.Parameters["LineFirst"]), int.Parse(v.Parameters["LineLast"]) - int.Parse(v.Parameters["LineFirst"]) + 1).ParagraphFormat.Bullet.Visible;
                                        if (mB.ToString() == v.Parameters["Bullet"])
                                            v.bCorrect = true;
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptIngresoTablaTresColumnasCualquierTemaPodraUtilizarElModeloPlantillaColeccionConCaracteristicasNumeroIDPackPASTASDesarrolloDelProducto: //2277
                        if (pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            for (int s = 1; s <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; s++)
                            {
                                // Every shape's font size is printed with float.ToString, so a
                                // Size of "18" matches 18 but "18.0" does not. Any one shape with
                                // that size is enough to pass; shapes are not filtered by type or
                                // text.
                                float m = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].TextFrame.TextRange.Font.Size;
                                if (m.ToString().Equals(v.Parameters["Size"]))
                                        v.bCorrect = true;
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptRevisoRespondoComentariosAlresponder: //2280
                        // The slide must exist and hold at least one comment before its comments
                        // are walked.
                        if (pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]) && pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Comments.Count >= 1)
                        {
                            for (int s = 1; s <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Comments.Count; s++)
                            {
                                // A comment must equal TextComment exactly, case included. Its
                                // replies are then searched for one containing TextReply, ignoring
                                // case.
                                if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Comments[s].Text == v.Parameters["TextComment"])
                                {
                                    for (int r = 1; r <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Comments[s].Replies.Count; r++)
                                    {
                                        if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Comments[s].Replies[r].Text.IndexOf(v.Parameters["TextReply"], StringComparison.OrdinalIgnoreCase) > -1)
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                    // The inner break only leaves the reply loop. This second test
                                    // stops the scan of further comments once a reply has matched.
                                    if (v.bCorrect)
                                        break;
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptMargenesDocumentoPTraselladoEsquinasFolioDocExpLef25IZQ: //2464
                        if (ppt != null)
                        {
                            foreach (PowerOffice.Shape oShape in pptPresentation.SlideMaster.Shapes)
                            {
                                // Each shape on the slide master is tested. Left and Top are
                                // rounded to two decimals and printed with ToString, which drops
                                // trailing zeros, so a Left of "2.50" becomes "2.5". That text
                                // must equal the output of ConvertUnists for the shape position
                                // with 2 digits, so both sides must format the number alike. Both
                                // Left and Top must match on the same shape.
                                if (Math.Round(double.Parse(v.Parameters["Left"]), 2).ToString() == ConvertUnists(oShape.Left, 2))
                                {
                                    if (Math.Round(double.Parse(v.Parameters["Top"]), 2).ToString() == ConvertUnists(oShape.Top, 2))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptEnTextoCreoLosSapcios: //2468
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            foreach (PowerOffice.Shape oShape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)
                            {
                                // The Columns read is wrapped per shape, so a shape that raises an
                                // error is skipped instead of ending the whole check. The first
                                // shape whose column count text equals Columns passes.
                                try
                                {
                                    if (oShape.TextFrame2.Column.Number.ToString() == v.Parameters["Columns"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptEnTextoLaEntradaProximoTextoPredeterminadoManteniendoPatronPrimerSegundoNivel: //2469
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            foreach (PowerOffice.Shape oShape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)
                            {
                                // The shape text is trimmed before the case-sensitive StartsWith
                                // test, so leading spaces or line breaks do not block a match. The
                                // text-level animation effect of that shape must then have the
                                // enum name OccurEffects.
                                if (oShape.TextFrame.TextRange.Text.Trim().StartsWith(v.Parameters["StartWith"]))
                                {
                                    if (oShape.AnimationSettings.TextLevelEffect.ToString() == v.Parameters["OccurEffects"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptLaEstrategiaVencidSeraEntradaNumeroCincoNumerales1Al5: //2470
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            // Walks the main animation sequence of the slide and passes on the
                            // first effect whose type name equals Animation.
                            foreach (PowerOffice.Effect oSequence in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].TimeLine.MainSequence)
                            {
                                if (oSequence.EffectType.ToString() == v.Parameters["Animation"])
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptMostrarTemaTresCambioAutomatiocoCadaUnoSeisSegundosConRedoblando: //2472
                        if (ppt != null)
                        {
                            // This is a two-phase check that uses v.Parameters as memory between
                            // calls. The first call, made while PowerPoint is listed in
                            // WindowNamesOpenedList, stores the current slide count under
                            // WindowOpen and does not pass. A later call passes once the
                            // presentation has more slides than the stored count; for example, a
                            // stored "5" passes when a sixth slide exists. If PowerPoint is not in
                            // that list, nothing is stored and later calls keep waiting.
                            if (v.Parameters.Keys.Contains("WindowOpen"))
                            {
                                if (pptPresentation.Slides.Count > int.Parse(v.Parameters["WindowOpen"]))
                                    v.bCorrect = true;
                            }
                            else if (!v.Parameters.Keys.Contains("WindowOpen") && WindowNamesOpenedList.Contains(LMSOEnumWindows.ePowerPoint))
                            {
                                v.Parameters.Add("WindowOpen", pptPresentation.Slides.Count.ToString());
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptDiapositivaEstiloLuminoso31: //2476
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            foreach (PowerOffice.Shape oShape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)
                            {
                                // ShapeStyle is read inside a try so that shapes whose style
                                // cannot be read are passed over. The first shape whose style name
                                // equals ShapeStyle passes.
                                try
                                {
                                    if (oShape.ShapeStyle.ToString() == v.Parameters["ShapeStyle"])
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                                catch { }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptDetectoColumnaTextoParteIzquierda: //2477
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            // Only shapes holding a table take part. Shapes that are not tables
                            // are skipped without being recorded.
                            foreach (PowerOffice.Shape oShape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)
                            {
                                if (oShape.HasTable == PowerCore.MsoTriState.msoTrue)
                                {
                                    // This is a two-call check. The first table shape found
                                    // records its Left under "LeftFlag". A later call passes when
                                    // that table's Left differs from the stored value, which means
                                    // the table has moved. The value is stored with ToString and
                                    // read back with float.Parse, so both run under the same
                                    // culture.
                                    if (!v.Parameters.ContainsKey("LeftFlag"))
                                    {
                                        v.Parameters.Add("LeftFlag", oShape.Left.ToString());
                                        v.bAsynchronousValidation = false;
                                    }
                                    else if (float.Parse(v.Parameters["LeftFlag"]) != oShape.Left)
                                    {
                                        v.bCorrect = true;
                                    }
                                    // Only the first table is recorded and compared.
                                    break;
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptDetectoPanelNotasModificaciones: //2478
                        if (ppt != null)
                        {
                            // DisplayGridLines "on" expects msoTrue and "off" expects msoFalse.
                            // Any other value keeps the msoFalse default, so it acts like "off".
                            PowerCore.MsoTriState p2478_1 = PowerCore.MsoTriState.msoFalse;
                            switch (v.Parameters["DisplayGridLines"])
                            {
                                case "on":
                                    p2478_1 = PowerCore.MsoTriState.msoTrue;
                                    break;
                                case "off":
                                    p2478_1 = PowerCore.MsoTriState.msoFalse;
                                    break;
                            }

                            // The grid line setting is read from the application object ppt, not
                            // from the presentation.
                            if (ppt.DisplayGridLines == p2478_1)
                                v.bCorrect = true;
                        }
                        break;
                    case LMSOPowerPointVal.pptEnTextoCreoParrafoQueComienzaConLasPalabrasQueInformacionFondoFondoDeDegradadoOpacidadDel50PorcientoDireccionHaciaAbajoRelleno: //2482
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            for (int s = 1; s <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; s++)
                            {
                                // Only text boxes are checked. The StartsWith key is used with
                                // IndexOf, so its text may appear anywhere in the box, and case
                                // must match.
                                if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].Type == PowerCore.MsoShapeType.msoTextBox && pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].TextFrame.TextRange.Text.IndexOf(v.Parameters["StartsWith"]) > -1)
                                {
                                    float f = -1;
                                    string f1 = null;
                                    // When reading the gradient angle fails, the catch sets the
                                    // text to "0". A Background of "0" therefore also matches a
                                    // text box whose angle cannot be read.
                                    try
                                    {
                                        f = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].Fill.GradientAngle;
                                        f1 = f.ToString();
                                    }
                                    catch
                                    {
                                        f1 = "0";
                                    }

                                    if (f1 == v.Parameters["Background"])
                                    {
                                        // RGB is an integer, so OutlineColor must be the decimal
                                        // integer value that PowerPoint reports for the outline
                                        // color.
                                        if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[s].Line.ForeColor.RGB.ToString() == v.Parameters["OutlineColor"])
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptLogoAltoAnchoDatosAltoAnchoPredeterminadosInformacionInternaConfidencial: //2483
                        if (ppt != null)
                        {
                            // The expected size is rounded to one decimal and printed, so "3.46"
                            // becomes "3.5". Only pictures on the slide master count, and both
                            // width and height must match the output of ConvertUnists with one
                            // digit.
                            string WidthPlantilla = Math.Round(double.Parse(v.Parameters["SizeWidth"]), 1).ToString();
                            string HeigthPlantilla = Math.Round(double.Parse(v.Parameters["SizeHeight"]), 1).ToString();
                            foreach (PowerOffice.Shape oShape in pptPresentation.SlideMaster.Shapes)
                            {
                                if (oShape.Type == PowerCore.MsoShapeType.msoPicture)
                                {
                                    if (WidthPlantilla == ConvertUnists(oShape.Width, 1))
                                    {
                                        if (HeigthPlantilla == ConvertUnists(oShape.Height, 1))
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptTerceraAnimacionRespuestaRespondeA: //2500
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            PowerOffice.Sequence s = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].TimeLine.MainSequence;
                            for (int i = 1; i <= s.Count; i++)
                            {
                                // Looks for an effect in the main sequence whose display name
                                // contains AnimationItem, then checks the effect just before it
                                // for BeforeAnimationItem, both ignoring case. The sequence is
                                // 1-based, so a match at position 1 has no predecessor:
                                // BeforeIndex is 0 and that position cannot pass.
                                if (s[i].DisplayName.IndexOf(v.Parameters["AnimationItem"], StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    int BeforeIndex = i - 1;
                                    if (BeforeIndex > 0 && s[BeforeIndex].DisplayName.IndexOf(v.Parameters["BeforeAnimationItem"], StringComparison.OrdinalIgnoreCase) > -1)
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptTransicionesCreoEfectosEntradaSuavesAspectoComposicionPresentacion: //2514
                        if (ppt != null)
                        {
                            string trans2514_1 = "none";
                            // Slides holds entries separated by '|'. Each entry is a slide index
                            // and an expected entry effect name separated by ';', for example "2;"
                            // followed by a PpEntryEffect member name. Entries containing "none"
                            // in any case are skipped entirely.
                            string[] Slides2514 = v.Parameters["Slides"].Split(new char[] { '|' });
                            string[] Slide2514 = new string[] { };
                            List<bool> ltvSlide2514 = new List<bool>();

                            for (int i = 0; i < Slides2514.Length; i++)
                            {
                                if (!Slides2514[i].ToUpper().Contains(trans2514_1.ToUpper()))
                                {
                                    Slide2514 = Slides2514[i].Split(new char[] { ';' });

                                    // Each remaining entry adds true or false to the list,
                                    // depending on whether the transition of that slide has the
                                    // expected effect name.
                                    if (pptPresentation.Slides[int.Parse(Slide2514[0])].SlideShowTransition.EntryEffect.ToString() == Slide2514[1])
                                    {
                                        ltvSlide2514.Add(true);
                                    }
                                    else
                                    {
                                        ltvSlide2514.Add(false);
                                    }
                                }
                            }

                            // Passes when every recorded entry is true. If all entries were
                            // skipped as "none", the list is empty and 0 equals 0, so the check
                            // passes.
                            if (ltvSlide2514.Count(x => x) == ltvSlide2514.Count)
                                v.bCorrect = true;
                        }
                        break;
                    case LMSOPowerPointVal.pptEnFormaOvaloPosicionHArribaVAbajoAlineadoCentroPlantilla: //2515
                        if (ppt != null)
                        {
                            PowerOffice.Shapes oShapes2515 = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes;
                            List<bool> tthx = null;
                            int num2515 = 0;
                            int numV2515 = 0;
                            string valnone2515 = "none";

                            // numV2515 counts how many of Horizontal and Vertical are real
                            // expectations rather than "none", and a shape passes when it collects
                            // that many matches. With both set to "none" the count is 0, so the
                            // first shape of type ShapeType passes.
                            if (!v.Parameters["Horizontal"].ToUpper().Contains(valnone2515.ToUpper()))
                                numV2515 += 1;

                            if (!v.Parameters["Vertical"].ToUpper().Contains(valnone2515.ToUpper()))
                                numV2515 += 1;

                            foreach (PowerOffice.Shape oShape in oShapes2515)
                            {
                                if (oShape.Type.ToString() == v.Parameters["ShapeType"])
                                {
                                    // tthx is recreated for each shape of the wanted type, so
                                    // matches from different shapes are never combined.
                                    tthx = new List<bool>();
                                    if (!v.Parameters["Horizontal"].ToUpper().Contains(valnone2515.ToUpper()))
                                    {
                                        try
                                        {
                                            // The digit count is the length of the text after the
                                            // last '.'. For example, "3.25" gives 2, so the output
                                            // of ConvertUnists for oShape.Left with 2 digits must
                                            // be exactly "3.25". Without a '.', the whole string
                                            // is used, so "12" also gives 2.
                                            num2515 = v.Parameters["Horizontal"].Split('.').Last().Length;
                                        }
                                        catch { }
                                        if (ConvertUnists(oShape.Left, num2515) == v.Parameters["Horizontal"])
                                            tthx.Add(true);
                                    }

                                    if (!v.Parameters["Vertical"].ToUpper().Contains(valnone2515.ToUpper()))
                                    {
                                        try
                                        {
                                            num2515 = v.Parameters["Vertical"].Split('.').Last().Length;
                                        }
                                        catch { }
                                        if (ConvertUnists(oShape.Top, num2515) == v.Parameters["Vertical"])
                                            tthx.Add(true);
                                    }

                                    if (tthx.Count == numV2515)
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptEnFormaOvaloAAltoCAnchoBCentimetros: //2516
                        if (ppt != null)
                        {
                            PowerOffice.Shapes oShapes2516 = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes;
                            List<bool> tthx = null;
                            int num2516 = 0;
                            int numV2516 = 0;
                            string valnone2516 = "none";

                            // Uses the same scheme as the previous case, applied to Height and
                            // Width. Each value not containing "none" adds one required match, and
                            // a shape of type ShapeType passes when all required values match on
                            // that shape.
                            if (!v.Parameters["Height"].ToUpper().Contains(valnone2516.ToUpper()))
                                numV2516 += 1;

                            if (!v.Parameters["Width"].ToUpper().Contains(valnone2516.ToUpper()))
                                numV2516 += 1;

                            foreach (PowerOffice.Shape oShape in oShapes2516)
                            {
                                if (oShape.Type.ToString() == v.Parameters["ShapeType"])
                                {
                                    tthx = new List<bool>();
                                    if (!v.Parameters["Height"].ToUpper().Contains(valnone2516.ToUpper()))
                                    {
                                        try
                                        {
                                            // num2516 is shared by both tests but is reassigned
                                            // from its own parameter before each comparison, so
                                            // the Width digits never come from Height.
                                            num2516 = v.Parameters["Height"].Split('.').Last().Length;
                                        }
                                        catch { }
                                        if (ConvertUnists(oShape.Height, num2516) == v.Parameters["Height"])
                                            tthx.Add(true);
                                    }

                                    if (!v.Parameters["Width"].ToUpper().Contains(valnone2516.ToUpper()))
                                    {
                                        try
                                        {
                                            num2516 = v.Parameters["Width"].Split('.').Last().Length;
                                        }
                                        catch { }
                                        if (ConvertUnists(oShape.Width, num2516) == v.Parameters["Width"])
                                            tthx.Add(true);
                                    }

                                    if (tthx.Count == numV2516)
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptPantallaCompleta: //2524
                        if (ppt != null)
                        {
                            try
                            {
                                // Passes only when the slide show window is both full screen and
                                // active. Any error while reading it is swallowed here, leaving
                                // the result unchanged.
                                if (pptPresentation.SlideShowWindow.IsFullScreen == PowerCore.MsoTriState.msoTrue && pptPresentation.SlideShowWindow.Active == PowerCore.MsoTriState.msoTrue)
                                    v.bCorrect = true;
                            }
                            catch { }
                        }
                        break;
                    case LMSOPowerPointVal.pptGrabaunvideracionporTresSegundosconlaAplicacionPlataformaLMSGrabarFragmentoVideo: //2527
                        if (ppt != null)
                        {
                            // This is a two-phase check. Without the fileToRecordingFlag key, a
                            // call looks for a running process with a main window, other than
                            // explorer, whose title contains FileOpened, ignoring case. When one
                            // is found it adds the flag with an empty value and clears
                            // v.bAsynchronousValidation. Once the flag exists, later calls pass
                            // when the slide given by Slide holds a media shape whose name
                            // contains autoText.PptRecordignVideoName, ignoring case.
                            if (v.Parameters.ContainsKey("fileToRecordingFlag"))
                            {
                                foreach (PowerOffice.Shape oShape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)
                                {
                                    if (oShape.Type == PowerCore.MsoShapeType.msoMedia && oShape.Name.ToUpper().Contains(autoText.PptRecordignVideoName.ToUpper()))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                IEnumerable<Process> oListProcess = from p in Process.GetProcesses() where p.MainWindowHandle != IntPtr.Zero && p.ProcessName != "explorer" select p;
                                if (!v.Parameters.ContainsKey("fileToRecordingFlag") && oListProcess.Where(x => x.MainWindowTitle.IndexOf(v.Parameters["FileOpened"], StringComparison.OrdinalIgnoreCase) > -1).Count() > 0)
                                {
                                    v.Parameters.Add("fileToRecordingFlag", "");
                                    v.bAsynchronousValidation = false;
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.pptProporcionInformeLocalizadoPorcentajesReportesPlantillaGenerico: //2540
                        if (ppt != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            PowerOffice.Shapes oShapes2540 = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes;
                            // Series lists expected series names separated by '|'. A chart passes
                            // only if it has exactly that many series and series i+1 contains the
                            // i-th name, ignoring case. For example, "A|B" needs two series, the
                            // first containing A and the second containing B.
                            string[] str2540 = v.Parameters["Series"].Split(new char[] { '|' });

                            foreach (PowerOffice.Shape oShape in oShapes2540)
                            {
                                if (oShape.HasChart == PowerCore.MsoTriState.msoTrue)
                                {
                                    List<bool> tthx = new List<bool>();
                                    // SeriesCollection is called through dynamic with Type.Missing
                                    // to get the whole collection. Its Item indexer is 1-based,
                                    // hence i + 1 below.
                                    dynamic oSerieschartCol = oShape.Chart.SeriesCollection(Type.Missing);
                                    if (oSerieschartCol.Count == str2540.Length)
                                    {
                                        for (int i = 0; i < str2540.Length; i++)
                                        {
                                            if ((oSerieschartCol.Item(i + 1).Name.IndexOf(str2540[i], StringComparison.OrdinalIgnoreCase) > -1))
                                                tthx.Add(true);
                                            else
                                                tthx.Add(false);
                                        }

                                        // tthx holds one entry per expected name, so these two
                                        // counts together mean that every position matched. The
                                        // first chart that meets this ends the shape loop.
                                        if (tthx.Count(x => x.Equals(true)) == str2540.Length)
                                        {
                                            if (tthx.Count(x => x.Equals(false)) == 0)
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
                    case LMSOPowerPointVal.pptAplicoPlantilla: //2541
                        if (pptPresentation != null)
                        {
                            // TemplatesName lists accepted template names separated by '|'. The
                            // TemplateName of the presentation must equal one of them exactly,
                            // with case.
                            string[] n2541strs = v.Parameters["TemplatesName"].Split(new char[] { '|' });
                            for (int i = 0; i < n2541strs.Length; i++)
                            {
                                if (pptPresentation.TemplateName.ToString() == n2541strs[i])
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            catch (COMException cex)
            {
                // COM errors with the listed codes are dropped without any report, leaving
                // v.bCorrect as it was. Any other COM error raises the validation event with
                // eAborted and the error message.
                switch (cex.ErrorCode)
                {
                    case -2147418111:
                    case -2146823683:
                    case -2147417846:
                    case -2147188160:
                    case -2147188720:
                    case -2146827864:
                    case -2147417848:
                    case -2147467259:
                        break;
                    default:
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.eAborted, string.Format("Failed on LMSO_Validate, COMException error: {0}", cex.Message));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors that are not COM errors, such as a missing parameter key or a number that
                // does not parse, abort the validation through the same event.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.eAborted, string.Format("Failed on LMSO_Validate, Error: {0}", ex.Message));
            }
        }
    }
}
