/*
 * Checks the state of the workbook reached through the shared `excel` object and reports the
 * result as a bool or a string, so an automation run can confirm what a user did in Excel.
 * Validations reads an LMSOValidation, dispatches on its action to one of three checks and takes
 * its inputs from a parameter map. The public methods each test one thing: sheet count, cell
 * contents, number formats, fill colors, column widths, pivot chart filters or chart trendlines.
 * The chart methods find a sheet by exact name, take its first chart or shape, and then read its
 * series or pivot fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Microsoft.VisualBasic;
using LMSOffice;
using System.Drawing;
using System.Windows.Forms;
using LMSOEnums;
using Excel = Microsoft.Office.Interop.Excel;
using Core = Microsoft.Office.Core;
using LMSOHelpers;


namespace LMSOffice
{
    /// <summary>
    /// define y adapta el uso de office para Excel
    /// </summary>
    public partial class LMSOExcel : LMSOOfficeApp
    {
        /// <summary>
        /// Routes a validation by its Action and reads its inputs from v.Parameters by key. An
        /// action not handled here, or a text search that finds no cell, yields false.
        /// </summary>
        bool Validations(LMSOValidation v)
        {
            if (v.Action == ActionsAutomation.ENCONTRARCELTEXTO)
            {
                
                // Find searches the values of every cell that `excel.Cells` covers and returns
                // null when nothing matches.
                Excel.Range finded = excel.Cells.Find(What: v.Parameters["Value"], LookIn: Excel.XlFindLookIn.xlValues);
                if (finded != null)
                {
                    // Both the exact text and the horizontal alignment must match. The alignment
                    // is compared as the string form of the value Excel returns, so
                    // Parameters["Aligment"] must be written in that same form.
                    return finded.Value2.ToString().Equals(v.Parameters["Value"]) && finded.HorizontalAlignment.ToString().Equals(v.Parameters["Aligment"]);
                }
            }
            else if (v.Action == ActionsAutomation.VALIDARFORMATONUMEROCELDNOMBRE)
            {
                Excel.Worksheet custom = (Excel.Worksheet)excel.Sheets[v.Parameters["SheetName"]];
                // Only cell F3 of the named sheet is checked. Its NumberFormat string must equal
                // Parameters["Value"] exactly, so "0.00" does not match "0.0".
                return custom.Range["F3"]
                    .NumberFormat.ToString()
                    .Equals(v.Parameters["Value"]);
            }
            else if (v.Action == ActionsAutomation.ENCONTRAROBJETOCOLUMNAS)
            {
                Excel.ListObjects items = excel.Sheets[v.Parameters["SheetName"]].ListObjects;
                // Table names are compared by exact, case-sensitive equality, and one match or
                // more counts as a pass.
                var tables = items.Cast<Excel.ListObject>().Where(x => x.Name.ToString().Equals(v.Parameters["TableName"])).ToList();

                return tables.Any();
            }
            return false;
        }

        /// <summary>
        /// busca una celda por su valor
        /// </summary>
        /// <param name="s"></param>
        /// <returns>the cell that holds the given value, or null</returns>
        dynamic validationExist(String s)
        {
            // Returns the first cell whose value matches s, or null when none does, so callers can
            // test the result for null.
            return excel.Cells.Find(
                What: s,
                LookIn: Excel.XlFindLookIn.xlValues
                );
        }

        public bool ValidacionColumnasMedidaBack(String SheetName, String Columna)
        {
            // True when the column's width differs from the sheet's StandardWidth, that is, when
            // the column has been resized away from the default.
            return ((Excel.Worksheet)excel.Sheets[SheetName]).Columns[Columna].ColumnWidth != ((Excel.Worksheet)excel.Sheets[SheetName]).StandardWidth;
        }

        public bool ValidarCantidadHojas(String Cantidad)
        {
            List<Excel.Worksheet> worksheet = excel.Sheets.Cast<Excel.Worksheet>().ToList();
            // The sheet count is compared as text, so Cantidad must be plain digits: a workbook
            // with three sheets passes for "3" but not for "03".
            return worksheet.Count.ToString() == Cantidad ? true : false;
        }
        public bool ValidarCantidadCaracteresPorCelda(String Hoja,List<String> Validaciones)
        {
            var worksheet = ((Excel.Worksheet)excel.Sheets.get_Item(Hoja));
            bool compare = true;
            try
            {
  
                // Every non-empty cell in the used range must hold a value listed in Validaciones,
                // and empty cells are skipped. A used range with no filled cells passes, because
                // All is true on an empty sequence.
                compare = worksheet.UsedRange.Cells.Cast<Excel.Range>().
                    Where(x => (x.Value != null && x.Value.ToString().Length > 0))
                    .All(y => Validaciones.Contains(y.Value.ToString()));
                
            }
            catch (Exception)
            {
                // Any COM or conversion error while reading the cells is reported as a failed
                // check instead of being thrown.
                compare = false;
                
            }
            return compare;
        }

        public String ObtenerFormatoCelda(String Hoja, String Range)
        {
            String format = "";

            // Range takes an address such as "B2" and returns that cell's NumberFormat string.
            format = ((Excel.Worksheet)excel.Sheets.get_Item(Hoja)).Range[Range].NumberFormat;

            return format;
        }

        public String ObtenerColorCelda(String Hoja, String Color)
        {
            String format = "";

            // The Color parameter is used as the cell address, not as a color. The result is the
            // cell's interior fill color, Excel's numeric value turned into text.
            format = ((Excel.Worksheet)excel.Sheets.get_Item(Hoja)).Range[Color,System.Type.Missing].Interior.Color.ToString();

            return format;
        }


        public bool ValidarGraficaFuturaPivotCharCategoria(String SheetName,String Category)
        {
        
            // Only the first shape on the sheet is examined, and it is expected to hold a pivot
            // chart.
            dynamic chartShape = excel.Sheets[SheetName].Shapes.Item(1);
            // Selecting the shape changes the workbook's current selection as a side effect.
            chartShape.Select();
            dynamic chartPivot = chartShape.PivotChart.PivotFields(System.Type.Missing);
            // First throws when no pivot field has a Caption equal to Category.
            var chartCategory = ((IEnumerable)chartPivot).Cast<Excel.PivotField>().Where(x => x.Caption.ToString() == Category).ToList();
      
            // Passes when that field's CurrentPage is anything other than Type.Missing.
            return chartCategory.First().CurrentPage != System.Type.Missing;
        }

        public bool ValidarGraficaFuturaPivotChart(String SheetName)
        {
          
            dynamic c = excel.Sheets[SheetName].Shapes.Item(1);
            // Walks up from the chart to the worksheet that holds it. It then reads the
            // CurrentPage of the first row field in that sheet's first pivot table.
            dynamic status =  c.PivotChart.Parent.Parent.PivotTables().Item(1).RowFields(1).CurrentPage;

            return status != System.Type.Missing;
        }


        public bool ValidarGraficaFuturaCategoria(string SheetName, string CategoriaActual = null)
        {
            Excel.Worksheet worksheet;

            try
            {
                // A sheet name with no match makes First throw, and the catch turns that into
                // false. The name must match exactly, including case.
                worksheet = excel.Sheets.Cast<Excel.Worksheet>().Where(x => x.Name == SheetName).ToList().First();
            }
            catch (Exception ex)
            {
                return false;
            }

            dynamic chart = worksheet.ChartObjects(1);
            // The field is looked up by the fixed caption "Etiquetas de columna" in the pivot
            // table behind the sheet's first chart.
            dynamic y = chart.Chart.PivotLayout.PivotTable.PivotFields("Etiquetas de columna");
            var z = y.CurrentPage;

            return z != System.Type.Missing;
        }


        public bool ValidarSerieTendencia(string SheetName, String SerieContainsTrendLine,ActionsAutomation Expresion,double Valor)
        {

            Excel.Worksheet worksheet;
            try
            {
                worksheet = excel.Sheets.Cast<Excel.Worksheet>().Where(x => x.Name == SheetName).ToList().First();
            }
            catch (Exception ex)
            {
                return false;
            }
            Excel.ChartObject userSheet = worksheet.ChartObjects(1);

            // First throws when no series in the first chart has the given name, and unlike the
            // sheet lookup this throw is not caught.
            Excel.Series serie = ((IEnumerable)userSheet.Chart.FullSeriesCollection()).
               Cast<Excel.Series>().
               Where(x => x.Name == SerieContainsTrendLine).
               ToList().First();
            dynamic trendlines = serie.Trendlines();

            // Valor is truncated by the int cast, so 2.9 compares as 2. With 3 trendlines and
            // Valor 2, TIENEALMENOSUNATENDENCIA and TIENEMASTENDENCIA pass and both "less" actions
            // fail.
            switch (Expresion)
            {
                case ActionsAutomation.TIENEALMENOSUNATENDENCIA:
                    return trendlines.Count >= (int)Valor;
                case ActionsAutomation.TIENEMENOSTENDENCIA:
                    return trendlines.Count < (int)Valor;
                case ActionsAutomation.TIENEMASTENDENCIA:
                    return trendlines.Count > (int)Valor;
                case ActionsAutomation.TIENEMENOSATENDENCIA:
                    return trendlines.Count < (int)Valor;
            }
            // Any other action value fails.
            return false;
        }

        public bool ValidarTendenciaExiste(String SheetName,String SerieContainsTrendLine,String Period,String TrendLineType)
        {    
            Excel.Worksheet worksheet;

            try
            {
                worksheet = excel.Sheets.Cast<Excel.Worksheet>().Where(x => x.Name == SheetName).ToList().First();
            }
            catch (Exception ex)
            {
                return false;
            }
            Excel.ChartObject userSheet = worksheet.ChartObjects(1);


            Excel.Series serie = ((IEnumerable)userSheet.Chart.FullSeriesCollection()).
                Cast<Excel.Series>().
                Where(x => x.Name == SerieContainsTrendLine).
                ToList().First();

            dynamic trendlines = serie.Trendlines();

            // Only the first trendline is inspected. Period and Type are both compared as strings,
            // and Type is checked only when Period matches.
            dynamic y = trendlines(1);

            bool r = false;

            if(y.Period.ToString() == Period)
            {
                r = y.Type.ToString() == TrendLineType;
            }
            return r;
        }

        public bool ValidarTrendLine(string SheetName, String SerieContainsTrendLine, ActionsAutomation expression, int Value)
        {

            Excel.Worksheet worksheet;

            try
            {
                worksheet = excel.Sheets.Cast<Excel.Worksheet>().Where(x => x.Name == SheetName).ToList().First();
            }
            catch (Exception ex)
            {
                return false;
            }
            Excel.ChartObject userSheet = worksheet.ChartObjects(1);

            Excel.Series serie = ((IEnumerable)userSheet.Chart.FullSeriesCollection()).
                Cast<Excel.Series>().
                Where(x => x.Name == SerieContainsTrendLine).
                ToList().First();

            dynamic trendlines = serie.Trendlines();

            // Uses the same lookup as ValidarSerieTendencia but takes an int bound. Here
            // TIENEMENOSATENDENCIA is inclusive, so with 2 trendlines and Value 2 it passes while
            // TIENEMENOSTENDENCIA fails.
            switch (expression)
            {
                case ActionsAutomation.TIENEMENOSATENDENCIA:
                    return trendlines.Count <= Value;
                case ActionsAutomation.TIENEMENOSTENDENCIA:
                    return trendlines.Count < Value;
                case ActionsAutomation.TIENEMASTENDENCIA:
                    return trendlines.Count > Value;
                case ActionsAutomation.TIENEALMENOSUNATENDENCIA:
                    return trendlines.Count >= Value;
            }

            // An action outside the four handled above returns false.
            return false;
        }

        public bool ValidarTablaCabeceraSeleccionada(string SheetName, string Cabecera)
        {
            Excel.Worksheet worksheet;

            try
            {
                worksheet = excel.Sheets.Cast<Excel.Worksheet>().Where(x => x.Name == SheetName).ToList().First();
            }
            catch (Exception ex)
            {
                return false;
            }

            Excel.ChartObject userSheet = worksheet.ChartObjects(1);
         
            // Cabecera names the pivot field directly, and the check passes when that field's
            // CurrentPage is not Type.Missing.
            dynamic field = userSheet.Chart.PivotLayout.PivotTable.PivotFields(Cabecera);
            var y = field.CurrentPage;
      
            return y != System.Type.Missing;
        }
    }
}
