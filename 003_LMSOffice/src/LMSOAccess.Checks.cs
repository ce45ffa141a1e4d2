using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Office.Interop.Access;

using LMSOEnums;
using LMSOHelpers;

namespace LMSOffice
{
    /// <summary>
    /// Clase que ejecuta la validación en la aplicación Access
    /// </summary>
    public partial class LMSOAccess : LMSOOfficeApp
    {
        #region FORMS

        /// <summary>
        /// Método para validar si el control de navegación del formulario indicado está en la posición escrita en el programa
        /// </summary>
        /// <param name="v">Entrada/salida. Estructura principal de validación</param>
        /// <param name="form">Formulario a revisar</param>
        private void ACCCheckIfEqualsForm(LMSOValidation v, Microsoft.Office.Interop.Access.Form form)
        {
            if (form != null && form.Name == v.Parameters["FormName"])
            {
                foreach (Control control in form.Controls)
                {
                    NavigationControl navigation = control as NavigationControl;
                    if (navigation != null)
                    {
                        // Each expected value is tried at three scales: 1440 twips per inch, 567
                        // twips per centimetre, and autoText.Divmed. This lets the parameter be
                        // written in any of those units. For example, 2.5 inches becomes 3600
                        // twips.
                        List<long> TwipsPerPixel = new List<long> { 1440, 567, autoText.Divmed };
                        TwipsPerPixel.ForEach(recor =>
                        {
                            // "Right" may hold several accepted values separated by '|'. A match
                            // on any value at any scale sets bCorrect, and a miss never clears it.
                            List<string> lstValoresInicio = v.Parameters["Right"].Split('|').ToList();
                            lstValoresInicio.ForEach(medidaParametro =>
                            {
                                //Se calcula la posición de los controles
                                double dPosition = double.Parse(medidaParametro) * recor;
                                // The value compared is Left plus Width of the navigation control,
                                // in twips.
                                int dDimension = (navigation.Left + navigation.Width);
                                double dRedondea = Math.Round(dPosition);
                                // Both sides are rounded to whole numbers before the exact
                                // comparison, so fractional scale results such as 567 × 1.3 =
                                // 737.1 still match 737.
                                double dRedondeaT = Math.Round(double.Parse(dDimension.ToString()));
                                //Aquí se realiza la comprabación con base al ancho del control para obtener la posición correcta
                                if (dRedondea == dRedondeaT)
                                {
                                    v.bCorrect = true;
                                }
                            });
                        });
                    }
                }
            }
        }

        #endregion

        #region REPORTS

        /// <summary>
        /// Método para validar los controles de totales de un reporte
        /// </summary>
        /// <param name="v">Entrada/salida. Estructura principal de validación</param>
        /// <param name="ReportActiv">Reporte a revisar</param>
        private void ACCCheckReportTotals(LMSOValidation v, Microsoft.Office.Interop.Access.Report ReportActiv)
        {
            // This is the first pass. An empty "Names" means nothing has been recorded yet. Every
            // control whose name contains "Total" in any case is stored back as a '/'-separated
            // list, so a later call on the same report takes the second branch.
            if (ReportActiv.Name == v.Parameters["ReportN"] && v.Parameters["Names"] == "")
            {
                List<Control> lstControles = ReportActiv.Controls.Cast<Control>().ToList();
                lstControles.ForEach(Controles =>
                {
                    // A control that throws while being read is skipped without affecting the
                    // others.
                    try
                    {
                        if (Controles.Name.IndexOf("Total", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            if (v.Parameters["Names"] == "")
                                v.Parameters["Names"] = Controles.Name;
                            else
                                v.Parameters["Names"] = v.Parameters["Names"] + "/" + Controles.Name;
                        }
                    }
                    catch (Exception) { }
                });
            }
            else if (ReportActiv.Name == v.Parameters["ReportN"])
            {
                // This is the second pass. Names stored earlier are reloaded. New total controls
                // are appended, and every total control, new or already listed, adds one to
                // "cont". "cont" must parse as an integer, otherwise the exception is caught and
                // that control is not counted.
                ValuesRow = LMSOSysTools.GetStringSplit(v.Parameters["Names"]);
                List<Control> lstControles = ReportActiv.Controls.Cast<Control>().ToList();
                lstControles.ForEach(Controles =>
                {
                    try
                    {
                        bool bTotal = Controles.Name.IndexOf("Total", StringComparison.OrdinalIgnoreCase) >= 0;
                        if (bTotal && Array.IndexOf(ValuesRow, Controles.Name) == -1)
                        {
                            v.Parameters["Names"] = v.Parameters["Names"] + "/" + Controles.Name;
                            v.Parameters["cont"] = (1 + int.Parse(v.Parameters["cont"])).ToString();
                        }
                        else if (bTotal)
                        {
                            v.Parameters["cont"] = (1 + int.Parse(v.Parameters["cont"])).ToString();
                        }
                    }
                    catch (Exception) { }
                });
                ValuesRow = LMSOSysTools.GetStringSplit(v.Parameters["Names"]);
                // The check passes only when the stored list has exactly one more entry than the
                // counter.
                if (ValuesRow.Count() == int.Parse(v.Parameters["cont"]) + 1)
                {
                    v.bCorrect = true;
                }
            }
        }

        /// <summary>
        /// Método para validar que el ancho del reporte esté dentro del margen esperado
        /// </summary>
        /// <param name="v">Entrada/salida. Estructura principal de validación</param>
        /// <param name="ReportOp">Reporte a revisar</param>
        private void ACCCheckReportWidth(LMSOValidation v, Microsoft.Office.Interop.Access.Report ReportOp)
        {
            float fAncho = float.Parse(v.Parameters["Ancho"]);
            // Both bounds are strict, so the width must lie within 50 units of "Ancho". For
            // example, an "Ancho" of 7200 accepts widths 7151 to 7249.
            if (ReportOp.Name == v.Parameters["ReportName"] && fAncho - 50f < ReportOp.Width && fAncho + 50f > ReportOp.Width)
            {
                v.bCorrect = true;
            }
        }

        /// <summary>
        /// Método para validar los márgenes de impresión del reporte
        /// </summary>
        /// <param name="v">Entrada/salida. Estructura principal de validación</param>
        /// <param name="ReportActiv">Reporte a revisar</param>
        private void ACCCheckReportMargins(LMSOValidation v, Microsoft.Office.Interop.Access.Report ReportActiv)
        {
            // Any other report leaves bCorrect untouched.
            if (ReportActiv.Name != v.Parameters["ReportName"])
                return;

            // All four margins must be within tolerance. Failing any one leaves the result
            // unchanged.
            if (IsNearMargin(ReportActiv.Printer.BottomMargin, v.Parameters["MarBotton"])
                && IsNearMargin(ReportActiv.Printer.LeftMargin, v.Parameters["MarLeft"])
                && IsNearMargin(ReportActiv.Printer.RightMargin, v.Parameters["MarRight"])
                && IsNearMargin(ReportActiv.Printer.TopMargin, v.Parameters["MarTop"]))
            {
                v.bCorrect = true;
            }
        }

        /// <summary>
        /// Método para comparar un margen con el valor esperado con tolerancia de una unidad
        /// </summary>
        private static bool IsNearMargin(double dMargin, string sExpected)
        {
            // The expected value is rounded to a whole number, and the margin is accepted within
            // one unit on either side, inclusive. For example, "720.4" becomes 720 and accepts 719
            // to 721.
            double dExpected = Math.Round((double)float.Parse(sExpected), 0);
            return dMargin >= dExpected - 1d && dMargin <= dExpected + 1d;
        }

        #endregion

        #region TABLES

        /// <summary>
        /// Método para saber si un texto contiene el valor auxiliar indicado
        /// </summary>
        private bool ContainsAuxText(LMSOValidation v, string x)
        {
            // The match is an ordinal, case-sensitive substring search.
            return x.Contains(v.Parameters["aUXNT"]);
        }

        /// <summary>
        /// Método para saber si una relación une la tabla primaria con la foránea indicadas
        /// </summary>
        private bool IsExpectedRelation(LMSOValidation v, Microsoft.Office.Interop.Access.Dao.Relation rela)
        {
            // The relation name must be the primary table name immediately followed by the foreign
            // table name, and both ends must match those same tables.
            return rela.Name == v.Parameters["TablePrimary"] + v.Parameters["TableForeign"]
                && rela.Table == v.Parameters["TablePrimary"]
                && rela.ForeignTable == v.Parameters["TableForeign"];
        }

        /// <summary>
        /// Método para validar que la tabla indicada tenga registros
        /// </summary>
        private void ACCCheckTableHasRecords(LMSOValidation v, string t)
        {
            try
            {
                // A table that does not exist makes the collection lookup throw. The exception is
                // caught, so bCorrect keeps its previous value.
                Microsoft.Office.Interop.Access.Dao.TableDef table = access.CurrentDb().TableDefs[t.ToString()];
                if (table != null && table.RecordCount > 0)
                {
                    v.bCorrect = true;
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region QUERIES

        /// <summary>
        /// Método para validar que el filtro WHERE de la consulta pida un parámetro
        /// </summary>
        private void ACCCheckWhereParameter(LMSOValidation v, Microsoft.Office.Interop.Access.Dao.QueryDef quer)
        {
            // The SQL is upper-cased before splitting so that a lowercase "where" is also found.
            // Only the text between the first WHERE and the next one is inspected, and a "[" or
            // "?" there counts as a parameter prompt.
            string[] sParts = quer.SQL.ToString().ToUpper().Split(new string[] { "WHERE" }, StringSplitOptions.None);
            if (sParts.Count() > 1)
            {
                if (sParts[1].ToUpper().Contains("[") || sParts[1].ToUpper().Contains("?"))
                {
                    v.bCorrect = true;
                }
            }
        }

        /// <summary>
        /// Método para validar que la consulta tenga parámetros
        /// </summary>
        private void ACCCheckQueryParameters(LMSOValidation v, Microsoft.Office.Interop.Access.Dao.QueryDef quer)
        {
            // Only the number of parameters the query reports is checked, not their names or
            // types.
            if (quer.Parameters.Count > 0)
            {
                v.bCorrect = true;
            }
        }

        /// <summary>
        /// Método para validar que el filtro WHERE de la sentencia use algún criterio
        /// </summary>
        private void ACCCheckWhereCriteria(LMSOValidation v, string query)
        {
            // This split is case-sensitive, so only an upper-case WHERE starts the filter. Without
            // one, the method does nothing.
            string[] sParts = query.Split(new string[] { "WHERE" }, StringSplitOptions.None);
            if (sParts.Count() > 1)
            {
                string sWhere = sParts[1].ToUpper();
                string[] sCriteria = new string[]
                {
                    "EQUALS", "BIRTH", "FUTURE", "PAST", "HOLY", "BEFORE", "AFTER", "END", "BETWEEN",
                    "TODAY", "MORROW", "EXT", "QUARTER", "YESTERDAY", "WEEK", "DAY", "\"", "NULL",
                    "#", ">", "=", "SI", "YES", "NO", "*[", "IN", "LIKE", "LEN", "RIGHT", "LEFT",
                    "OR", "AND", "NOT", "NOT NULL", "YEAR", "DATE"
                };
                // Matching is by substring, so a criterion word appearing inside a field name or
                // literal also counts.
                if (sCriteria.Any(s => sWhere.Contains(s)))
                {
                    v.bCorrect = true;
                }
            }
        }

        /// <summary>
        /// Método para validar que el filtro WHERE de la sentencia use un operador de comparación
        /// </summary>
        private void ACCCheckWhereComparison(LMSOValidation v, string query)
        {
            string[] sParts = query.Split(new string[] { "WHERE" }, StringSplitOptions.None);
            if (sParts.Count() > 1)
            {
                // Any entry found anywhere in the text after WHERE is enough to pass.
                string[] sOperators = new string[] { "<", "<=", "<>", ">", ">=", "=", "LIKE" };
                if (sOperators.Any(s => sParts[1].Contains(s)))
                {
                    v.bCorrect = true;
                }
            }
        }

        /// <summary>
        /// Método para validar que el filtro WHERE de la consulta use operadores lógicos
        /// </summary>
        private void ACCCheckWhereLogicalOperators(LMSOValidation v, Microsoft.Office.Interop.Access.Dao.QueryDef quer)
        {
            // The split is case-sensitive on the raw SQL.
            string[] sParts = quer.SQL.Split(new string[] { "WHERE" }, StringSplitOptions.None);
            if (sParts.Count() > 1)
            {
                // The operators must be upper case with a space on each side, so "a AND b" is
                // accepted but "a and b" or ")AND(" is not.
                if (sParts[1].IndexOf(" AND ") > -1 || sParts[1].IndexOf(" OR ") > -1 || sParts[1].IndexOf(" NOT ") > -1)
                {
                    v.bCorrect = true;
                }
            }
        }

        #endregion
    }
}
