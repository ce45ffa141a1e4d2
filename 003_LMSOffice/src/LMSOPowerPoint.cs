/*
 * Checks one validation step against the live PowerPoint session and marks it correct when the
 * condition picked by v.PowerPointValidation holds. It reads the open presentation through the
 * PowerPoint interop object model, queries the application window with UI Automation, and consults
 * WindowNamesOpenedList, the record of dialogs seen so far. A passing check sets v.bCorrect.
 * Several cases work in two phases: the first pass only adds a marker key to v.Parameters, and
 * that key sends a later call down the other branch, so the same validation object is expected to
 * be checked again. COM errors with a listed error code are dropped silently; any other failure is
 * reported through LMSO_ValidationPerformed_Event with ERROR status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxroNo;
using System.Windows;
using System.Windows.Automation;
using LMSOEnums;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;
using System.Drawing;

namespace LMSOffice
{
    public partial class LMSOPowerPoint : LMSOOfficeApp
    {
        public bool bCancelQuestionSave;
        /// <summary>
        /// Window handle used as the root of the UI Automation search in the hyperlink
        /// action-setting case, which reads it as it stands; it has to hold PowerPoint's window
        /// before that validation runs.
        /// </summary>
        private IntPtr PptHwnd;

        public LMSOWindow[] WindowsToCheck { get; set; }

        /// <summary>
        /// Preconditions: each case reads its own v.Parameters keys and int.Parse's the "Slide"
        /// value without checks. A missing key or a non-numeric slide throws, the general catch
        /// reports it as an ERROR, and bCorrect stays as it was.
        /// </summary>
        private void LMSOPowerPoint2016(LMSOQuestions Question, LMSOValidation v)
        {
            //*********************** Validar PowerPointvalidation 2016 ****************
            try
            {
                // Most cases only ever set bCorrect to true, so a failed check leaves the earlier
                // value in place. The Smart Lookup and insert-hyperlink cases assign it directly
                // and can turn it back to false.
                switch (v.PowerPointValidation)
                {
                    // Both conditions must hold. The handout master footer must contain
                    // TextFooter, ignoring case, and the active window title must contain
                    // NameWindow, where case does count.
                    case LMSOPowerPointVal.PPT_VER_Updowns_TransitionSpeed:
                        if (pptPresentation != null)
                        {
                            //Verify if exists on file
                            var footer = pptPresentation.HandoutMaster.HeadersFooters.Footer;
                            // IndexOf greater than -1 accepts the text anywhere in the footer. For
                            // example, footer "Quarterly Review" matches TextFooter "review".
                            var match = footer.Text.IndexOf(v.Parameters["TextFooter"], StringComparison.OrdinalIgnoreCase) > -1;
                            if (match &&
                                InspectWindows.GetActiveWindowTitle().IndexOf(v.Parameters["NameWindow"]) > -1)
                            {
                                v.bCorrect = true;
                                return;
                            }
                        }
                        break;

                    //VER_Ppt_LookUp
                    case LMSOPowerPointVal.PPT_VER_Ppt_LookUp:
                        // Makes two independent attempts. The UI Automation probe may set true
                        // first, but a successful read of the Smart Lookup command bar then
                        // overwrites the result with its Visible state. Only when that read throws
                        // does the probe's result stand.
                        if (pptPresentation != null)
                        {
                            try
                            {
                                AutomationElementCollection automationElementCollection = null;
                                string sType = "";
                                // Searches the MsoCommandBar descendants of PowerPoint's window
                                // for a Text control named autoText.LookupExp and returns its text
                                // in sType by reference.
                                LMSOWindowElements.GetElementText((IntPtr)ppt.HWND, new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "MsoCommandBar"),
                                    TreeScope.Descendants, new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.LookupExp), ControlType.Text, ref sType, ref automationElementCollection);
                                if (!string.IsNullOrEmpty(sType))
                                {
                                    if (sType.ToString() == "" ||
                                        sType.IndexOf(autoText.Insights, StringComparison.OrdinalIgnoreCase) > -1)
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                            }

                            // Runs even when the probe above succeeded; the return below skips the
                            // outer break either way.
                            try
                            {
                                v.bCorrect = pptPresentation.Application.CommandBars["Smart Lookup"].Visible;
                                return;
                            }
                            catch (Exception e)
                            {
                            }
                        }
                        break;

                    // Two-phase check. The first pass needs the slide count to reach Slide and the
                    // file-opened window to be recorded, then it adds the "WindowName" marker.
                    // Later passes succeed once either Save As window variant appears in
                    // WindowNamesOpenedList.
                    case LMSOPowerPointVal.PPT_VER_SaveAs_SaveAsMacro:
                        if (pptPresentation != null)
                        {
                            //Event when the saveAs window is open
                            if (v.Parameters.Keys.Contains("WindowName"))
                            {
                                if (WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.LMSO_WND_SAVEAS) ||
                                    WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.LMSO_WND_SAVEAS2016))
                                {
                                    v.bCorrect = true;
                                    return;
                                }
                            }
                            else
                            {
                                if (pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]) && !v.Parameters.Keys.Contains("WindowName"))
                                {
                                    if (WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.LMSO_WND_FILEOPENED))
                                    {
                                        // Add is only reached while the key is absent, so it
                                        // cannot collide with an existing "WindowName" entry.
                                        v.Parameters.Add("WindowName", "Ok");
                                    }
                                }
                            }
                        }
                        break;

                    // Interop collections are 1-based, so Slide "2" means the second slide. A
                    // shape passes only if its SmartArt layout, quick style and color names all
                    // equal the parameters exactly, with case counting.
                    case LMSOPowerPointVal.PPT_VER_Birdseye_AlternatingHexagons:
                        if (pptPresentation != null)
                        {
                            // Guards the index. For example, Slide "3" on a two-slide deck skips
                            // the loop and leaves the result unchanged.
                            if (pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                            {
                                for (int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                                {
                                    if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].HasSmartArt == Microsoft.Office.Core.MsoTriState.msoTrue &&
                                        pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].SmartArt.Layout.Name.ToString() == v.Parameters["SmartArtLayout"] &&
                                        pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].SmartArt.QuickStyle.Name.ToString() == v.Parameters["StyleSmartArt"] &&
                                        pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].SmartArt.Color.Name.ToString() == v.Parameters["SmartArtColor"])
                                    {
                                        v.bCorrect = true;
                                        // Leaves the shape loop only; the case's own break
                                        // follows.
                                        break;
                                    }
                                }
                            }
                        }
                        break;

                    // Looks at SmartArt node NodeNum in each SmartArt shape on the slide and
                    // passes when its text contains TextNode, ignoring case.
                    case LMSOPowerPointVal.PPT_VER_Words_TextDemot:
                        if (pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            for (int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                            {
                                if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].HasSmartArt == Microsoft.Office.Core.MsoTriState.msoTrue &&
                                    pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].SmartArt.Nodes[int.Parse(v.Parameters["NodeNum"])].TextFrame2.TextRange.Text.IndexOf(v.Parameters["TextNode"], StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.PPT_VER_Desginer_ModeringAlbum:
                        if (pptPresentation != null)
                        {
                            // Passes once the photo album dialog has been recorded as opened.
                            if (WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.LMSO_WND_PHOTOALBUM))
                            {
                                v.bCorrect = true;
                                return;
                            }
                        }
                        break;

                    // Passes when a shape's AnimationSettings.Animate value, compared by its
                    // ToString text, equals Animation, or when the Zoom window was recorded. Both
                    // tests sit inside the shape loop, so a slide with no shapes never passes,
                    // even if the Zoom window was opened.
                    case LMSOPowerPointVal.PPT_VER_Zoom_Animation:
                        if (pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            for (int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                            {
                                var animation = pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].AnimationSettings.Animate;
                                if ((animation.ToString() == v.Parameters["Animation"]) || WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.LMSO_WND_ZOOM))
                                {
                                    v.bCorrect = true;
                                    break;
                                }
                            }
                        }
                        break;

                    case LMSOPowerPointVal.PPT_VER_Print_Outline:
                        // The automation search runs before the presentation null check, so it is
                        // attempted even without a presentation.
                        AutomationElementCollection ControlSet = null;
                        string name = "";
                        // Reads the text of the ComboBox named autoText.PrintWhat under a
                        // NetUIElement, which becomes the section name compared below.
                        bool filter = LMSOWindowElements.GetElementText((IntPtr)ppt.HWND, new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "NetUIElement"), TreeScope.Descendants,
                            new LMSOWindowElemntCondition(AutomationElement.NameProperty, autoText.PrintWhat), ControlType.ComboBox, ref name, ref ControlSet);
                        DebugMessage("Found---: {0}, Value: {1}", filter, name);
                        if (pptPresentation != null)
                        {
                            // The else-if accepts a PrintColor match on its own. The combo text
                            // therefore only decides which branch sets the result; the outcome
                            // rests on the print color type's enum name.
                            if (name.ToString() == v.Parameters["SectionName"] && pptPresentation.PrintOptions.PrintColorType.ToString() == v.Parameters["PrintColor"])
                            {
                                v.bCorrect = true;
                            }
                            else if (pptPresentation.PrintOptions.PrintColorType.ToString() == v.Parameters["PrintColor"])
                            {
                                //New case when the user not change the section name.
                                v.bCorrect = true;
                            }
                        }
                        break;

                    // Two-phase check on ppt.ActivePresentation. The first pass needs PowerPoint
                    // to be the active window and at least 11 main-sequence effects on the slide,
                    // then it adds the "Animation" marker. Later passes succeed when the effect
                    // count does not exceed the shape count; for example, 11 effects on 12 shapes
                    // passes.
                    case LMSOPowerPointVal.PPT_VER_Animation_AddCheck:
                        if (pptPresentation != null)
                        {
                            if (v.Parameters.Keys.Contains("Animation"))
                            {
                                if (ppt.ActivePresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]) &&
                                    ppt.ActivePresentation.Slides[int.Parse(v.Parameters["Slide"])].TimeLine.MainSequence.Count <= ppt.ActivePresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count)
                                {
                                    v.bCorrect = true;
                                }
                            }
                            else
                            {
                                // There is no slide count guard on this branch, so an out-of-range
                                // Slide throws and is handled by the catch blocks.
                                if (!v.Parameters.Keys.Contains("Animation") && InspectWindows.IsPptActiveWindow() &&
                                    ppt.ActivePresentation.Slides[int.Parse(v.Parameters["Slide"])].TimeLine.MainSequence.Count >= 11)
                                {
                                    v.Parameters.Add("Animation", "Ok");
                                }
                            }
                        }
                        break;
                    case LMSOPowerPointVal.PPT_VER_Zoom_ChangeViewZoom:
                        if (pptPresentation != null)
                        {
                            // Takes the view type of the first pane of the first document window
                            // and compares its enum name, such as "ppViewNormal", with ViewType.
                            PpViewType pptViewType = pptPresentation.Windows[1].Panes[1].ViewType;
                            if (pptViewType.ToString() == v.Parameters["ViewType"])
                            {
                                v.bCorrect = true;
                            }
                        }
                        break;
                    // Collects Edit controls found from PptHwnd using the two class-name
                    // conditions and compares each control's value with HyperlinkText. Both sides
                    // are lower-cased, tabs, carriage returns and spaces are trimmed from the
                    // ends, and inner tabs are removed, so " Next\tSlide\r" becomes "nextslide".
                    case LMSOPowerPointVal.PPT_VER_Hyperlink_ActionSetting:

                        if(pptPresentation != null)
                        {
                            object pattern = null;
                            List<LMSOWindowElemntCondition> condition = new List<LMSOWindowElemntCondition>{
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "bosa_sdm_Mso96"),
                                        new LMSOWindowElemntCondition(AutomationElement.ClassNameProperty, "RichEdit20W"),
                                    };
                            AutomationElementCollection ControlSetpath = null;
                            string type1 = "";
                            

                            // Fills ControlSetpath by reference with the matching Edit controls;
                            // type1 receives the text the helper reports.
                            LMSOWindowElements.GetElementText(PptHwnd, (AutomationElement)null, condition, ControlType.Edit, ref type1, ref ControlSetpath);
                            if (ControlSetpath.Count > 0)
                            {
                                foreach (AutomationElement control in ControlSetpath)
                                {
                                    control.TryGetCurrentPattern(ValuePattern.Pattern, out pattern);
                                    // Reads the control's current ValuePattern value, which holds
                                    // the text shown in the edit box.
                                    ValuePattern.ValuePatternInformation currentValPatternValue = ((ValuePattern)pattern).Current;
                                    if (currentValPatternValue.Value.ToLower().Trim('\t','\r',' ').Replace("\t", string.Empty).Equals(v.Parameters["HyperlinkText"].ToLower().Trim('\t', '\r', ' ').Replace("\t", string.Empty)))
                                    {
                                        v.bCorrect = true;
                                        break;
                                    }
                                }
                            }                         

                        }

                        break;

                    case LMSOPowerPointVal.PPT_VER_Hyperlink_InsertHyperlink:
                        if (pptPresentation != null)
                        {
                            // Assigns the result directly: true while the insert-hyperlink window
                            // is recorded, false otherwise.
                            v.bCorrect = WindowNamesOpenedList.Contains(LMSOEnums.LMSOEnumWindows.LMSO_WND_INSERTHIPERLINK);
                        }
                        break;

                    case LMSOPowerPointVal.PPT_VER_Storyline_Customslide:

                        if(pptPresentation != null)
                        {
                            // A deck with a single slide is never checked.
                            if (pptPresentation.Slides.Count > 1)
                            {
                                // Scans every named custom show for one whose name equals
                                // CostomNamed exactly, with case counting. The loop does not stop
                                // at a match, which leaves the result the same.
                                foreach (var activePresentation in pptPresentation.SlideShowSettings.NamedSlideShows)
                                {
                                    if (((NamedSlideShow)activePresentation).Name.Equals(v.Parameters["CostomNamed"]))
                                    {
                                        v.bCorrect = true;
                                    }
                                }
                            }
                        }
                        break;

                    case LMSOPowerPointVal.PPT_VER_Customshape_ChangeShape:
                        if (pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            // Only shapes whose name contains "3D", ignoring case, are measured;
                            // both the height and the width must match.
                            for (int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                            {
                                // Get shape's Name & Check if shape's name includes "3D",
                                // Get shape's Height & Witdth, Then round as number
                                
                                if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Name.IndexOf("3D", StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    // The comparison is between strings. Height is normalized
                                    // through double.Parse and ToString before it is compared with
                                    // ConvertUnists's result, so "2.50" is compared as "2.5". The
                                    // width comes from the key spelled "with".
                                    if (double.Parse(v.Parameters["Height"]).ToString().Equals(ConvertUnists(pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Height, 1)))
                                    {
                                        if (double.Parse(v.Parameters["with"]).ToString().Equals(ConvertUnists(pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Width, 1)))
                                        {
                                            v.bCorrect = true;
                                        }
                                    }
                                }
                            }
                        }                      

                        break;

                    case LMSOPowerPointVal.PPT_VER_Thumbnail_AddSlideSectionZoom:

                        if(pptPresentation != null && pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                        {
                            for(int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                            {
                                // Needs a shape whose name contains "Section Zoom" on the slide,
                                // plus any presentation section whose name contains TextReply.
                                // Both sides are upper-cased and stripped of edge whitespace and
                                // inner tabs. The section test is not tied to that particular
                                // shape.
                                if(pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Name.IndexOf("Section Zoom", StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    int count = pptPresentation.SectionProperties.Count;
                                    for(int x = 1; x <= count; x++)
                                    {
                                        if(pptPresentation.SectionProperties.Name(x).ToUpper().Trim('\t', '\r', ' ').Replace("\t", string.Empty).Contains(v.Parameters["TextReply"].ToUpper().Trim('\t', '\r', ' ').Replace("\t", string.Empty)))
                                        {
                                            v.bCorrect = true;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    // Two-phase check. The first pass needs the slide's layout name to equal Type
                    // and a shape whose text equals Title, then it adds "isCreateSliderDeleted".
                    // Later passes succeed when no "Title"-named shape on any slide still has
                    // exactly that text, meaning the slide was removed.
                    case LMSOPowerPointVal.PPT_VER_Thumbnail_DeleteLayoutSlidebar:
                        if (pptPresentation != null)
                        {
                            if (v.Parameters.ContainsKey("isCreateSliderDeleted"))
                            {
                                // Starts true and is cleared by any surviving title match, so a
                                // presentation with no slides passes.
                                bool flag = true;
                                for (int sl = 1; sl <= pptPresentation.Slides.Count; sl++)
                                {
                                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in pptPresentation.Slides[sl].Shapes)
                                    {
                                        if (shape.Name.IndexOf("Title", StringComparison.OrdinalIgnoreCase) > -1)
                                        {
                                            if (shape.TextFrame2.TextRange.Text.Equals(v.Parameters["Title"]))
                                            {
                                                flag = false;
                                            }

                                        }

                                    }
                                }
                                if (flag)
                                {
                                    v.bCorrect = true;
                                }
                            }
                            else
                            {
                                if (pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                                {
                                    if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].CustomLayout.Name.ToString().Equals(v.Parameters["Type"]))
                                    {
                                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes)
                                        {
                                            if (shape.TextFrame2.TextRange.Text.Equals(v.Parameters["Title"]))
                                            {
                                                v.Parameters.Add("isCreateSliderDeleted", "1");
                                            }
                                        }
                                    }
                                }
                            }                            
                        }
                        break;

                    case LMSOPowerPointVal.PPT_VER_Animation_AddMultiple:
                        if (pptPresentation != null)
                        {
                            // Needs at least one effect in the slide's main sequence. The loop
                            // then has to find both an effect whose type name equals
                            // EffectEntrance and one equal to EffectExit; one effect can satisfy
                            // both only if the two parameters are equal.
                            if (pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]) && pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].TimeLine.MainSequence.Count >= 1)
                            {
                                bool flag1 = false, flag2 = false;
                                foreach (Microsoft.Office.Interop.PowerPoint.Effect effect in pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].TimeLine.MainSequence)
                                {
                                    if (effect.EffectType.ToString().Equals(v.Parameters["EffectEntrance"]))
                                    {
                                        flag1 = true;
                                    }
                                    if (effect.EffectType.ToString().Equals(v.Parameters["EffectExit"]))
                                    {
                                        flag2 = true;
                                    }
                                }

                                if (flag1 & flag2)
                                {
                                    v.bCorrect = true;
                                }
                            }
                        }
                        break;

                    case LMSOPowerPointVal.PPT_VER_Keywords_AddKeywrd:

                        // Reads the built-in "Keywords" document property and passes if it
                        // contains TextKeywords after both are upper-cased and stripped of edge
                        // whitespace and inner tabs. A null presentation yields false without
                        // reading the property.
                        if (pptPresentation != null ? LMSOSysTools
                            .GetDocumentProperty(pptPresentation.BuiltInDocumentProperties, "Keywords").ToUpper().Trim('\t', '\r', ' ').Replace("\t", string.Empty).Contains(v.Parameters["TextKeywords"].ToUpper().Trim('\t','\r',' ').Replace("\t",string.Empty)): false)
                        {
                            v.bCorrect = true;
                        }

                        break;

                    case LMSOPowerPointVal.PPT_VER_Video_Format:
                        if (pptPresentation != null)
                        {
                            if (pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                            {
                                for(int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                                {
                                    // Only media shapes whose media type name is ppMediaTypeMovie
                                    // are considered; later shapes are not examined after the
                                    // first match.
                                    if(pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                                    {
                                        // Height and Left are compared as raw parameter strings
                                        // with ConvertUnists's output, without the double.Parse
                                        // normalization used in the custom-shape case.
                                        if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].MediaType.ToString() == "ppMediaTypeMovie" &&
                                            v.Parameters["Height"].Equals(ConvertUnists(pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Height, 1)) &&
                                            v.Parameters["Left"].Equals(ConvertUnists(pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Left, 1)))
                                        {
                                            v.bCorrect = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    // A movie shape passes when its AutoShapeType name equals ShapeType and its
                    // volume's ToString text equals Volume. For example, a volume of 0.5 renders
                    // as "0.5" under an invariant-style culture.
                    case LMSOPowerPointVal.PPT_VER_Video_VolumeShape:
                        if (pptPresentation != null)
                        {
                            if (pptPresentation.Slides.Count >= int.Parse(v.Parameters["Slide"]))
                            {
                                for (int i = 1; i <= pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes.Count; i++)
                                {
                                    if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                                    {
                                        if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].MediaType.ToString() == "ppMediaTypeMovie")
                                        {
                                            if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].AutoShapeType.ToString() == v.Parameters["ShapeType"])
                                            {
                                                if (pptPresentation.Slides[int.Parse(v.Parameters["Slide"])].Shapes[i].MediaFormat.Volume.ToString() == v.Parameters["Volume"])
                                                {
                                                    v.bCorrect = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;

                }
            }
            catch (COMException e)
            {
                // COM failures with these listed codes end the check silently and leave bCorrect
                // unchanged; any other code is reported as an ERROR.
                switch (e.ErrorCode)
                {
                    case -2147418111: break;
                    case -2146823683: break;
                    case -2147417846: break;
                    case -2147188160: break;
                    case -2147188720: break;
                    case -2146827864: break;
                    case -2147417848: break;
                    case -2147467259: break;
                    default:
                        LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ERROR, string.Format("Failed on LMSO_Validate, COMException error: {0}", e.Message));
                        break;
                }

            }
            catch (Exception e)
            {
                // Catches everything else, including parse and missing-key failures from
                // v.Parameters, and reports it with the exception message.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.ERROR, string.Format("Failed on LMSO_Validate, Error: {0}", e.Message));
            }
            //*********************** Fin de  Validacion PowerPointvalidation 2016 ****************

        }
    }
}
