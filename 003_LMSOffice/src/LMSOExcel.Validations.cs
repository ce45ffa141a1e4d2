using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;

namespace LMSOffice
{
    /// <summary>
    /// The six validation families that LMSO_Validate runs in turn. Each is a switch over
    /// v.ExcelValidation that acts only on the validations it knows, with the checks of
    /// LMSOExcel.Chart, .ExpertValidationScope, .Scopes, .ParameterValidate, .StyleChecks and
    /// LMSOExcel.xaml.cs. Validations that none of them knows are left as they are.
    /// </summary>
    public partial class LMSOExcel : LMSOOfficeApp
    {
        #region Validation families

        private void LMSOExcel_Core(LMSOQuestions Question, LMSOValidation v)
        {
            this.v = v;
            switch (v.ExcelValidation)
            {
                case LMSOExcelVal.Themes_SaveTheme:
                    {
                        // A theme saved under the expected name lies in the user's Document Themes
                        // folder.
                        string sThemesPath = Path.Combine(excel.TemplatesPath, @"Document Themes");
                        if (Directory.Exists(sThemesPath) && Directory.GetFiles(sThemesPath, "*.thmx").Select(Path.GetFileNameWithoutExtension).Any(ValidateSeven))
                            v.bCorrect = true;
                        break;
                    }
                case LMSOExcelVal.InsertingPictures_AddPicture:
                    if (((Worksheet)excelWB.ActiveSheet).Shapes.Cast<Shape>().Any(ValidateFive))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.InsertingPictures_InsertClipArtImage:
                    if (((Worksheet)excelWB.ActiveSheet).Shapes.Cast<Shape>().Any(ValidateSix))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.FormattingTableData_PreviewTableStyles:
                    if (((Worksheet)excelWB.ActiveSheet).ListObjects.Cast<ListObject>().Any(listObject => HasListedTableStyle(v, listObject)))
                        v.bCorrect = true;
                    break;
            }
        }

        /// <summary>
        /// Expert validations. They share one scope (ExpertValidationScope) holding the validation and this class.
        /// </summary>
        private void LMSOExcel_Expert(LMSOQuestions Question, LMSOValidation v)
        {
            ExpertValidationScope scope = new ExpertValidationScope { v = v, lmsoExcel = this };
            Worksheet sheet;
            switch (v.ExcelValidation)
            {
                case LMSOExcelVal.PivotTable_Fields:
                    {
                        // Every listed field must be found in the name of some field of the active
                        // sheet's pivot tables.
                        List<string> lPivotFields = new List<string>();
                        foreach (PivotTable pt in (PivotTables)((Worksheet)excelWB.ActiveSheet).PivotTables())
                        {
                            lPivotFields.AddRange(((PivotFields)pt.PivotFields()).Cast<PivotField>().Select(x => x.Name));
                        }
                        bool bAllFields = true;
                        foreach (string field in v.Parameters["Fields"].Split('|'))
                        {
                            FieldScope fieldScope = new FieldScope { field = field };
                            if (!lPivotFields.Any(fieldScope.ContainsField))
                                bAllFields = false;
                        }
                        if (bAllFields)
                            v.bCorrect = true;
                        break;
                    }
                case LMSOExcelVal.PivotTable_ChangeFunctionPivotField:
                    // The data field's name carries its function ("Sum of ...").
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(scope.IsSheetNamedForFunctionField);
                    if (sheet != null)
                    {
                        foreach (PivotTable pt in (PivotTables)sheet.PivotTables())
                        {
                            if (scope.functionFieldPredicate == null)
                                scope.functionFieldPredicate = scope.IsFunctionField;
                            if (((PivotFields)pt.DataFields).Cast<PivotField>().Any(scope.functionFieldPredicate))
                                v.bCorrect = true;
                        }
                    }
                    break;
                case LMSOExcelVal.PowerPivot_Activating:
                    foreach (Microsoft.Office.Core.COMAddIn item in excel.COMAddIns)
                    {
                        scope.CheckPowerPivotAddIn(item);
                    }
                    break;
                case LMSOExcelVal.ChartTrendline_FormatTrendlines:
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(scope.IsSheetNamedForTrendline);
                    if (sheet != null)
                    {
                        foreach (ChartObject chart in (ChartObjects)sheet.ChartObjects())
                        {
                            foreach (Series serie in (SeriesCollection)chart.Chart.SeriesCollection())
                            {
                                if (scope.trendlinePredicate == null)
                                    scope.trendlinePredicate = scope.MatchesTrendline;
                                if (((Trendlines)serie.Trendlines()).Cast<Trendline>().Any(scope.trendlinePredicate))
                                    v.bCorrect = true;
                            }
                        }
                    }
                    break;
                case LMSOExcelVal.BasicConditionalFormatting_SetFormatCondition:
                    if (((Worksheet)excelWB.ActiveSheet).UsedRange.FormatConditions.OfType<FormatCondition>().Any(scope.HasHighlightColor))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.ConditionalFunctions_FunctionIF:
                    {
                        FormulaConditionCheck check = new FormulaConditionCheck { scope = scope, range = ((Worksheet)excelWB.ActiveSheet).Range[v.Parameters["Range"]] };
                        v.Parameters["Condition"].Split('|').ToList().ForEach(check.CheckCondition);
                        break;
                    }
                case LMSOExcelVal.CreatingArrangingWorksheetWindows_OpenNewWindow:
                    {
                        // Each listed window must be open with a caption.
                        WindowCaptionCollector collector = new WindowCaptionCollector { parentScope = scope, listFilesWord = new List<string>() };
                        List<string> lFiles = v.Parameters["Files"].Split('|').ToList();
                        lFiles.ForEach(collector.AddWindowCaption);
                        if (collector.listFilesWord.Count == lFiles.Count)
                            v.bCorrect = true;
                        break;
                    }
                case LMSOExcelVal.PivotCharts_AddPivotChart:
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(scope.IsSheetNamedForPivotChart);
                    if (sheet != null)
                    {
                        foreach (ChartObject chart in (ChartObjects)sheet.ChartObjects())
                        {
                            if (chart.Chart.PivotLayout != null && ((PivotFields)chart.Chart.PivotLayout.PivotTable.RowFields).Cast<PivotField>().Any(scope.IsAxisCategoryField))
                                v.bCorrect = true;
                        }
                    }
                    break;
                case LMSOExcelVal.PivotCharts_PivotChartFilter:
                    foreach (PivotTable pt in (PivotTables)((Worksheet)excelWB.ActiveSheet).PivotTables())
                    {
                        PivotField field = (PivotField)pt.PivotFields(v.Parameters["Field"]);
                        if (((PivotItems)field.PivotItems()).Cast<PivotItem>().Any(scope.MatchesSelected))
                            v.bCorrect = true;
                    }
                    break;
                case LMSOExcelVal.GeneralValidation_CheckFunction:
                    if (((Worksheet)excelWB.ActiveSheet).UsedRange.Cells.Cast<Range>().Select(r => (string)r.FormulaLocal.ToString()).Any(scope.ContainsFunctionLanguage))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.ReferencingOtherWorksheetsFormulas_LinkingData:
                    // A cell of the sheet links to the source and keeps the source's number format.
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(scope.IsSheetNamedForLinkingData);
                    if (sheet != null && sheet.UsedRange.Cells.Cast<Range>().Where(scope.ContainsLink).Any(scope.HasSourceNumberFormat))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Macros_Recreatemacro:
                    if (scope.ContainsMacroCode(excelWB.VBProject))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.CopyMacros_RunMacro:
                    // The macro has set the font size of its Line1 on a cell of the sheet.
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(scope.IsSheetNamedForRunMacro);
                    if (sheet != null && sheet.UsedRange.Cells.Cast<Range>().Any(scope.HasMacroFontSize))
                        v.bCorrect = true;
                    break;
            }
        }

        private void LMSOExcel_Core2(LMSOQuestions Question, LMSOValidation v)
        {
            this.v = v;
            ValidationScope scope = new ValidationScope { v = v };
            switch (v.ExcelValidation)
            {
                case LMSOExcelVal.Chart_ChangeChartStyle:
                    if (v.Parameters["ChartStyle"].Split('|').Any(x => ValidateChartStyle(excelWB, x)))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Worksheet_ExistsPicture:
                    if (((Worksheet)excelWB.ActiveSheet).Shapes.Cast<Shape>().Where(ValidateOne).Any(ValidateTwo))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Worksheet_AbsoluteReferences:
                    if (((Worksheet)excelWB.ActiveSheet).UsedRange.Cells.Cast<Range>().Any(scope.ContainsAnyContentRange))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Worksheet_functionsMaxMin:
                case LMSOExcelVal.Worksheet_functionCountIF:
                case LMSOExcelVal.Worksheet_functionaverage:
                case LMSOExcelVal.Worksheet_functionaverageIf:
                    if (((Worksheet)excelWB.ActiveSheet).UsedRange.Cells.Cast<Range>().Any(scope.ContainsFunction))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Worksheet_functionconcatenate:
                    if (((Worksheet)excelWB.ActiveSheet).UsedRange.Cells.Cast<Range>().Where(scope.ContainsFunction).Select(r => (string)r.FormulaLocal.ToString()).Any(scope.ContainsSecondText))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Worksheet_Sort:
                    {
                        // The listed values must come up in the range in the listed order.
                        Worksheet sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(ValidateSheet);
                        if (sheet != null)
                        {
                            sheetDataLists = new SheetDataLists { ContenganFormula = new List<string>(), DataOrdering = v.Parameters["DataOrdering"].Split('|').ToList(), Ordendatos = new List<string>() };
                            sheet.Range[v.Parameters["Range"]].Cells.Cast<Range>().ToList().ForEach(ObtenerContieneFormula);
                            ContenganFormula.ForEach(ObtenerOrdenData);
                            if (Ordendatos.SequenceEqual(DataOrdering))
                                v.bCorrect = true;
                        }
                        break;
                    }
                case LMSOExcelVal.Creative_CheckFormatCondition:
                    {
                        // Every listed operation must match a conditional format of the range.
                        int flag = 0;
                        string[] operaciones = v.Parameters["Operations"].Split('|');
                        Range range = ((Worksheet)excelWB.ActiveSheet).Range[v.Parameters["Range"]];
                        foreach (string operacion in operaciones)
                        {
                            CountMatchingFormatCondition(range, operacion, ref flag);
                        }
                        if (flag == operaciones.Length)
                            v.bCorrect = true;
                        break;
                    }
                case LMSOExcelVal.Creative_FindCustomCellFormat:
                    if (((Worksheet)excelWB.ActiveSheet).UsedRange.Cells.Cast<Range>().Select(r => (object)r.Text).Any(scope.EndsWithFormatValues))
                        v.bCorrect = true;
                    break;
            }
        }

        private void LMSOExcel_Core2016(LMSOQuestions Question, LMSOValidation v)
        {
            this.v = v;
            switch (v.ExcelValidation)
            {
                case LMSOExcelVal.Off16_InsertingPicture_Insert:
                    if (((Worksheet)excelWB.ActiveSheet).Shapes.Cast<Shape>().Where(ValidateThree).Any(ValidateFour))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_ManageConditionalFormattingRules_FormatIndividualCell:
                    foreach (FormatCondition fCondition in ((Worksheet)excelWB.ActiveSheet).Range[v.Parameters["Range"]].FormatConditions)
                    {
                        FormatConditionScope conditionScope = new FormatConditionScope { fCondition = fCondition };
                        if (v.Parameters["Color"].Split('|').Any(conditionScope.ColorEquals))
                            v.bCorrect = true;
                    }
                    break;
                case LMSOExcelVal.Off16_CustomColorSetForTheme:
                    {
                        // The colour set saved under the expected name lies in the Theme Colors folder.
                        string sThemeColorsPath = Path.Combine(excel.TemplatesPath, @"Document Themes\Theme Colors");
                        if (Directory.Exists(sThemeColorsPath) && Directory.GetFiles(sThemeColorsPath, "*.xml").Select(Path.GetFileNameWithoutExtension).Any(ValidateEight))
                            v.bCorrect = true;
                        break;
                    }
            }
        }

        private void LMSOExcel_Expert2016(LMSOQuestions Question, LMSOValidation v)
        {
            this.v = v;
            Worksheet sheet;
            switch (v.ExcelValidation)
            {
                case LMSOExcelVal.Off16_AddStandAlonePivotChart:
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(ParameterValidateWorkSheet8);
                    if (sheet != null && ((ChartObjects)sheet.ChartObjects()).Cast<ChartObject>().Any(chart => chart.Chart.PivotLayout != null))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_PowerPivotImportData:
                    if (excelWB.Connections.Cast<WorkbookConnection>().Any(ParameterValidateWorkbookConnection3)
                        && excelWB.Model.ModelTables.Cast<ModelTable>().Any(ParameterValidateModelTableName8))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_PowerPivotAddDatatodataModel:
                    if (excelWB.Connections.Cast<WorkbookConnection>().Any(ParameterValidateWorkbookConnection2)
                        && excelWB.Model.ModelTables.Cast<ModelTable>().Any(ParameterValidateModelTableName7))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_PowerPivotAddCalculatedFields:
                    if (excelWB.Model.ModelTables.Cast<ModelTable>().Where(ParameterValidateModelTableName6)
                        .Any(table => table.ModelTableColumns.Cast<ModelTableColumn>().Any(ParameterValidateModelColumnName2)))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_PowerPivotTableAdd:
                    sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(ParameterValidateWorkSheet7);
                    if (sheet != null && ((PivotTables)sheet.PivotTables()).Count > 0)
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_AddFormControl:
                    if (((Worksheet)excelWB.ActiveSheet).Shapes.Cast<Shape>().Any(ParameterValidateFormControl))
                        v.bCorrect = true;
                    break;
            }
        }

        private void LMSOExcel_Associate2019(LMSOQuestions Question, LMSOValidation v)
        {
            this.v = v;
            switch (v.ExcelValidation)
            {
                case LMSOExcelVal.Off16_CreCheckFormula:
                    {
                        FunctionSearchScope functionScope = new FunctionSearchScope { range = ((Worksheet)excelWB.ActiveSheet).Range[v.Parameters["Range"]] };
                        if (v.Parameters["Function"].Split('|').Any(functionScope.ContainsFunctionText))
                            v.bCorrect = true;
                        break;
                    }
                case LMSOExcelVal.Off16_CreCheckChartStyle:
                    if (excel.ActiveChart != null && v.Parameters["ChartStyle"].Split('|').Any(MatchesChartStyle))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_CreCheckFontSchema:
                    // The body font is the theme's minor font and the heading font its major font.
                    if (excelWB.Theme.ThemeFontScheme.MinorFont.Cast<Microsoft.Office.Core.ThemeFont>().Select(f => f.Name).Any(ParameterValidateBodyFont)
                        && excelWB.Theme.ThemeFontScheme.MajorFont.Cast<Microsoft.Office.Core.ThemeFont>().Select(f => f.Name).Any(ParameterValidateHeadingFont))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_CreCheckCellValue:
                    {
                        Worksheet sheet = excelWB.Worksheets.Cast<Worksheet>().FirstOrDefault(Validateval);
                        if (sheet != null)
                        {
                            RangeScope rangeScope = new RangeScope { range = sheet.Range[v.Parameters["Range"]] };
                            if (v.Parameters["Text"].Split('|').Any(s => ValidateRangeText(rangeScope.range, s)))
                                v.bCorrect = true;
                        }
                        break;
                    }
                case LMSOExcelVal.Off16_CheckChartThemeStyle:
                    if (excel.ActiveChart != null && v.Parameters["ChartStyle"].Split('|').Any(MatchesChartStyle) && v.Parameters["ChartColor"].Split('|').Any(MatchesChartColor))
                        v.bCorrect = true;
                    break;
                case LMSOExcelVal.Off16_AddShapeObject:
                    if (((Worksheet)excelWB.ActiveSheet).Shapes.Cast<Shape>().Any(ValidateNine))
                        v.bCorrect = true;
                    break;
            }
        }

        #endregion Validation families
    }
}
