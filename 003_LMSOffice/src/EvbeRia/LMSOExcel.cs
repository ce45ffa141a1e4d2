/*
 * Checks the active Excel workbook or sheet against a validation request, and reads the value a
 * request points at. RunValidation turns the request's ValidationType string into an
 * OfficeValidationTypes value. It then scans the matching collection of the host application for
 * an item named by an entry in v.Parameters: shapes, worksheets, VBA components, charts, pivot
 * data fields, tables, slicer caches, names, styles or fonts. GetValue does the same lookup for a
 * few kinds and returns the found text. Both fold any exception into a default result: false for
 * RunValidation, Parameters["Param1"] for GetValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Forms = System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Vbe = Microsoft.Vbe.Interop;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Media.Animation;
using Newtonsoft.Json.Linq;
using IxroNo;
using System.Reflection;
using System.Collections.Concurrent;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;

namespace EvbeRia
{
    /// <summary>A RALVONO Office class for Excel, meant to be used with, or inherited by other RALVONO Office App classes. Inherits from class LMSOOfficeApp</summary>
    public partial class LMSOExcel : LMSOOfficeApp
    {
            /// <summary>Returns true if a spreadsheet item matches the validation detail in the LMSOValidation object passed in</summary>
        /// <param name="v">LMSOValidation object that contains the details for validation</param>
        /// <param name="ThisDocument">Receives the matched value when one is found</param>
        public static bool RunValidation(LMSOValidation v, ref object ThisDocument)
        {
            // A fresh LMSOExcel is built on each call only to reach HostApp(), so no state carries
            // over between calls.
            LMSOExcel app_ = new LMSOExcel();
            var controlErrors = new ArrayList();

            try
            {
                // If this parse throws, the outer catch returns false; kinds with no case fall to
                // default and also give false.
                switch (LMSOEnums.GetEnumFromString<OfficeValidationTypes>(v.ValidationType))
                {
                    case OfficeValidationTypes.OLEContainsValue:
                    case OfficeValidationTypes.OLEIsValue:
                    case OfficeValidationTypes.OLEIsNull:
                        // A shape qualifies only if it is an OLE control object, its Name equals
                        // Parameters["ControlName"] exactly, and its OLEType renders as "2".
                        var activeSheet = app_.HostApp().ActiveSheet;
                        foreach (Microsoft.Office.Interop.Excel.Shape x in activeSheet.Shapes)
                        {
                            if (x.Type == MsoShapeType.msoOLEControlObject && x.Name == v.Parameters["ControlName"] 
                                && ((Excel.OLEObject)x.OLEFormat.Object).OLEType.ToString() == "2")
                            {
                                // The first qualifying shape whose value fits Param1 decides the
                                // result; shapes that qualify but don't fit are skipped, and if
                                // none fits, break leads to the final return false.
                                if (v.DoesParam1_MatchOLEValue(x.ControlFormat.Value))
                                {
                                    // The as cast stores null when the control's Value is not a
                                    // string. The result equals ShouldMatch, so a match returns
                                    // false when ShouldMatch is false.
                                    ThisDocument = x.ControlFormat.Value as string;
                                    return v.ShouldMatch ? true : false;
                                }

                            }
                        }
                        break;
                    case OfficeValidationTypes.OLEDropDown:
                                case OfficeValidationTypes.OLEListText:
                        foreach (Microsoft.Office.Interop.Excel.Shape x in app_.HostApp().ActiveSheet.Shapes)
                        {
                            if (x.Type == MsoShapeType.msoOLEControlObject && x.Name == v.Parameters["ControlName"] 
                                && ((Excel.OLEObject)x.OLEFormat.Object).OLEType.ToString() == "2")
                            {
                                // The control's list is normalised and checked against Param1,
                                // giving a sequence of booleans; an empty sequence skips this
                                // shape and the scan goes on.
                                var resultList = v.DoesParam1_MatchValueFromList(v.PrepareListTextForStringlist(x.ControlFormat.List));
                                if (resultList.Any())
                                {
                                    // ThisDocument gets the control's visible Text. Results
                                    // [false, true] return true for either ShouldMatch value,
                                    // while [false, false] return true only when ShouldMatch is
                                    // false.
                                    ThisDocument = x.ControlFormat.Text as string;
                                        //return true if there are any matches in the list that fit the condition, otherwise false
                                        return resultList.Any(boolVal => boolVal == v.ShouldMatch);
                                    }

                            }
                        }
                        break;
                    case OfficeValidationTypes.HasWorksheet:
                        // Sheet names are compared with ordinal string equality, so "data" does
                        // not match "Data".
                        foreach (Worksheet x in app_.HostApp().ActiveWorkbook.Worksheets)
                        {
                            if (x.Name == v.Parameters["SheetName"])
                            {
                                return true;
                            }
                        }
                        return false;
                    case OfficeValidationTypes.HasVBA:
                        // Reaching VBProject can throw when Excel denies access to the VBA
                        // project; that error is outside the inner try and ends in the outer catch
                        // with false.
                        foreach (var Codess in app_.HostApp().ActiveWorkbook.VBProject.VBComponents as IEnumerable)
                        {
                            if ((Codess as Vbe.VBComponent) != null)
                            {
                                try
                                {
                                    // Empty modules are skipped; get_Lines(1, CountOfLines)
                                    // returns the whole module as one string.
                                    if ((Codess as Vbe.VBComponent).CodeModule.CountOfLines > 0)
                                    {
                                        Vbe.CodeModule codeModule = (Codess as Vbe.VBComponent).CodeModule;
                                        int start = 1;
                                        string text = codeModule.get_Lines(start, (Codess as Vbe.VBComponent).CodeModule.CountOfLines).ToString();
                                        // MacroName is a plain substring test over all the code,
                                        // comments included, so "Run" also matches a module that
                                        // only has "RunAll".
                                        if (!String.IsNullOrEmpty(text) && text.Contains(v.Parameters["MacroName"]))
                                        {
                                            return true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // An error reading one module ends the whole check with false
                                    // instead of moving on to the next component.
                                    return false;
                                }
                            }
                        }
                        return false;
                    case OfficeValidationTypes.PivotChartTypeContainsValue:
                    case OfficeValidationTypes.PivotChartTypeIsValue:
                    case OfficeValidationTypes.PivotChartTypeIs3D:
                        // Passing Type.Missing returns the whole ChartObjects collection of the
                        // active sheet; all three chart kinds run the same test.
                        var charts = (Excel.ChartObjects)app_.HostApp().ActiveSheet.ChartObjects(Type.Missing);

                        foreach (Excel.ChartObject chart in charts)
                        {
                            // The ChartStyle number is compared as text, e.g. style 201 matches
                            // "201"; any one chart with that style is enough.
                            if (chart.Chart.ChartStyle.ToString().Equals(v.Parameters["PivotChartStyle"]))
                            {
                                return true;
                            }
                        }
                        return false;
                    case OfficeValidationTypes.FormulaFunctionFieldContainsValue:
                    case OfficeValidationTypes.FormulaFunctionFieldIsValue:
                        // Only the pivot table named "PivotTable1" is read; if the active sheet
                        // has none, the call throws and the outer catch returns false.
                        var Fields = app_.HostApp().ActiveSheet.PivotTables("PivotTable1").DataFields;
                        foreach (Excel.PivotField x in Fields)
                        {
                            if (x.Name == v.Parameters["FunctionField"])
                            {
                                // ThisDocument is set and true is returned only when the function
                                // fits Param1; otherwise the field gives false.
                                if(v.DoesParam1_MatchOLEValue(x.Function))
                                {
                                    ThisDocument =  x.Function.ToString();
                                    return true;
                                }
                                // Only the first data field with the given name is checked; the
                                // search stops there.
                                return false;
                            }
                        }
                        return false;
                    case OfficeValidationTypes.TableNameContainsValue:
                    case OfficeValidationTypes.TableNameIsValue:
                        // Both table kinds use the same exact-name test on the active sheet's
                        // tables.
                        foreach (Excel.ListObject x in app_.HostApp().ActiveSheet.ListObjects)
                        {
                            if (x.Name == v.Parameters["TableName"])
                            {
                                return true;
                            }
                        }
                        return false;
                    case OfficeValidationTypes.SlicerExists:
                    case OfficeValidationTypes.SlicerCountContainsValue:
                    case OfficeValidationTypes.SlicerCountIsValue:
                        foreach (SlicerCache x in app_.HostApp().ActiveWorkbook.SlicerCaches)
                        {
                            // A slicer cache needs only to contain SlicerName, so "Slicer_Region"
                            // matches "Region"; all three slicer kinds use this test, and no match
                            // breaks to the final false.
                            if (x.Name.Contains(v.Parameters["SlicerName"]))
                            {                                
                                return true;
                            }
                        }                        
                        break;
                    case OfficeValidationTypes.ValidationDataContainsValue:
                    // These two kinds run no check and end with the final false.
                    case OfficeValidationTypes.ValidationDataIs:                      
                        break;
                    case OfficeValidationTypes.ValidationType:
                                // SpecialCells collects every cell with a data validation rule in
                                // the used range; a sheet with no such cells makes Excel raise an
                                // error, which the outer catch turns into false.
                                var validationR = app_.HostApp().ActiveSheet.UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeAllValidation).Validation;
                                if(validationR != null)
                        {  
                            try 
                            {
                                // The rule type is compared as a number in text form, e.g. a list
                                // rule's type 3 matches "3"; any error reading it returns false.
                                int t = validationR.Type;
                                return t.ToString().Equals(v.Parameters["Type"]);
                                     }
                            catch (Exception)
                            {
                                return false;
                            }
                                 }
                        break;
                    case OfficeValidationTypes.IsFormControl:
                        foreach (Microsoft.Office.Interop.Excel.Shape x in app_.HostApp().ActiveSheet.Shapes)
                        {
                            // FormControlType renders as its enum name, e.g. "xlCheckBox", which
                            // is what Parameters["FormControl"] must hold.
                            if (x.Type == MsoShapeType.msoFormControl && x.FormControlType.ToString() == v.Parameters["FormControl"])
                            {
                                return true;
                            }
                        }
                        break;
                    case OfficeValidationTypes.IsNamedRange:
                        // Names are taken from the workbook's Names collection and compared by
                        // NameLocal, exactly.
                        foreach (Microsoft.Office.Interop.Excel.Name x in app_.HostApp().ActiveWorkbook.Names)
                        {
                            if (x.NameLocal == v.Parameters["RangeName"])
                            {
                                return true;
                            }
                        }
                        break;
                    case OfficeValidationTypes.BodyFontContainsValue:
                        // The one-element array makes this a single test of the application's
                        // StandardFont setting, not of any font used in cells.
                        foreach (string bodyFont in new[] { (string)app_.HostApp().StandardFont })
                        {
                            if (bodyFont == v.Parameters["BodyFont"])
                            {
                                return true;
                            }
                        }
                        break;
                    case OfficeValidationTypes.HeadingFontContainsValue:
                        // Every ThemeFont in the theme's major (heading) font scheme is checked,
                        // so a match on any of its entries is enough.
                        foreach (string headingFont in app_.HostApp().ActiveWorkbook.Theme.ThemeFontScheme.MajorFont.Cast<Microsoft.Office.Core.ThemeFont>().Select(f => f.Name))
                        {
                            if (headingFont == v.Parameters["HeadingFont"])
                            {
                                return true;
                            }
                        }
                        break;
                    case OfficeValidationTypes.HasCustomStyle:
                        // Workbook styles include built-in ones, so a name such as "Normal" also
                        // passes.
                        foreach (Excel.Style style in app_.HostApp().ActiveWorkbook.Styles)
                        {
                            if (style.Name == v.Parameters["StyleName"])
                            {
                                return true;
                            }
                        }
                        break;
                    default:
                        return false;
                }
            }
            catch (Exception)
            {
                // Any COM or lookup failure in any case lands here as false and cannot be told
                // apart from a failed check.
                return false;
            }

            // Cases that break without a match end here.
            return false;
        }

        /// <summary>
        /// This gets the value of an Excel Item
        /// </summary>
        /// <param name="v"></param>
        /// <returns>string</returns>
        public static string GetValue(LMSOValidation v)
        {
            // As in RunValidation, the instance exists only to reach HostApp().
            LMSOExcel app_ = new LMSOExcel();

            try
            {
                // The fallback result throughout is Parameters["Param1"]: for unhandled kinds, for
                // no match and for any exception.
                switch (LMSOEnums.GetEnumFromString<OfficeValidationTypes>(v.ValidationType))
                {
                    case OfficeValidationTypes.OLEDropDown:
                    case OfficeValidationTypes.OLEListText:
                        foreach (Microsoft.Office.Interop.Excel.Shape x in app_.HostApp().ActiveSheet.Shapes)
                        {
                            // Here the OLEType check goes through the dynamic OLEFormat.Object
                            // without a cast to OLEObject.
                            if (x.Type == MsoShapeType.msoOLEControlObject && x.Name == v.Parameters["ControlName"] 
                                && x.OLEFormat.Object.OLEType.ToString() == "2")
                            {
                                // The first qualifying control's list decides the result, which is
                                // returned as produced by HasMatchingValueInList.
                                var result = v.HasMatchingValueInList(v.PrepareListTextForStringlist(x.ControlFormat.List));
                                return result;
                            }
                        }
                        break;
                    case OfficeValidationTypes.OLEContainsValue:
                    case OfficeValidationTypes.OLEIsValue:
                    case OfficeValidationTypes.OLEIsNull:
                        foreach (Microsoft.Office.Interop.Excel.Shape x in app_.HostApp().ActiveSheet.Shapes)
                        {
                            if (x.Type == MsoShapeType.msoOLEControlObject && x.Name == v.Parameters["ControlName"] 
                                && x.OLEFormat.Object.OLEType.ToString() == "2")
                            {
                                // Returns null, not Param1, when the control's Value is not a
                                // string.
                                return x.ControlFormat.Value as string;
                            }
                        }
                        break;
                    case OfficeValidationTypes.FormulaFunctionFieldContainsValue:
                    case OfficeValidationTypes.FormulaFunctionFieldIsValue:
                        // Same "PivotTable1" rule as in RunValidation; a missing table ends in the
                        // catch and returns Param1.
                        var Fields = app_.HostApp().ActiveSheet.PivotTables("PivotTable1").DataFields;
                        foreach (Excel.PivotField x in Fields)
                        {
                            if (x.Name == v.Parameters["FunctionField"])
                            {
                                // The Function value renders as its enum name, e.g. "xlSum".
                                return x.Function.ToString();
                            }
                        }
                        break;
                    default:
                        return v.Parameters["Param1"];
                }
            }
            catch (Exception)
            {
                // Any error in any case yields Param1, the same value as a miss.
                return v.Parameters["Param1"];
            }

            return v.Parameters["Param1"];
        }

    }

}
