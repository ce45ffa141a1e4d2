using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Drawing;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using System.Windows.Interop;
#if OFFICE15
using SP = Microsoft.SharePoint.Client;
#endif
using Window = System.Windows.Window;
using Point = System.Drawing.Point;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        void ObtenerContieneFormula(Range r)
        {
            if (!string.IsNullOrWhiteSpace(r.FormulaLocal.ToString()))
            {
                ContenganFormula.Add(r.Value2.ToString());
            }
        }
        void ObtenerOrdenData(string OrdenData)
        {

            DataOrdering.ForEach(delegate (string OrdenParam)
            {
                if (OrdenData.ToString().Equals(OrdenParam.ToString()))
                {
                    Ordendatos.Add(OrdenData);
                }
            });

        }

        bool ValidateChartStyle(Workbook wbk, string x) => ((Chart)wbk.Sheets[v.Parameters["SheetName"]]).ChartStyle.ToString().Equals(x);

        bool ValidateRangeText(Range range, string s) => range != null && (range.FormulaLocal.ToString().Replace(" ", "").Contains(s.Replace(" ", "")) || range.Value2 != null && range.Value2.ToString().Replace(" ", "").Equals(s.Replace(" ", "")));

        #region parameter Validate

        bool ValidateSheet(Worksheet x) => x.Name == v.Parameters["SheetName"];
        bool Validateval(Worksheet x) => x.Name == v.Parameters["SheetName"];
        bool ValidateOne(Shape x) => x.Type.ToString() == v.Parameters["Type"];
        bool ValidateTwo(Shape x) => x.Name == v.Parameters["PictureName"];
        bool ValidateThree(Shape x) => x.Type.ToString() == v.Parameters["Type"];
        bool ValidateFour(Shape x) => x.Name == v.Parameters["PictureName"];
        bool ValidateFive(Shape x) => x.Name == v.Parameters["PictureName"];
        bool ValidateSix(Shape x) => x.Name == v.Parameters["PictureName"];
        bool ValidateSeven(string y) => y == v.Parameters["Theme"];
        bool ValidateEight(string y) => y == v.Parameters["Theme2"];
        bool ValidateNine(Shape x) => x.AutoShapeType.ToString() == v.Parameters["ShapeType"];
        #endregion

        #region parameter Validate
        private bool ParameterValidateBodyFont(string y) => y == v.Parameters["BodyFont"];
        private bool ParameterValidateHeadingFont(string y) => y == v.Parameters["HeadingFont"];
        private bool ParameterValidateWorkSheet8(Worksheet x) => x.Name == v.Parameters["SheetName"];
        private bool ParameterValidateWorkSheet7(Worksheet x) => x.Name == v.Parameters["SheetName"];
        private bool ParameterValidateModelTableName8(ModelTable x) => x.Name == v.Parameters["TableName"];
        private bool ParameterValidateWorkbookConnection3(WorkbookConnection x) => x.Name == v.Parameters["ConnectionName"];
        private bool ParameterValidateModelTableName7(ModelTable x) => x.Name == v.Parameters["TableName"];
        private bool ParameterValidateWorkbookConnection2(WorkbookConnection x) => x.Name == v.Parameters["ConnectionName"];
        private bool ParameterValidateModelTableName6(ModelTable x) => x.Name == v.Parameters["TableName"];
        private bool ParameterValidateModelColumnName2(ModelTableColumn x) => x.Name == v.Parameters["CalculatedFieldName"];
        private bool ParameterValidateFormControl(Shape x) => x.Type == Microsoft.Office.Core.MsoShapeType.msoFormControl && x.FormControlType.ToString().Equals(v.Parameters["FormControl"]);
        #endregion

    }//class
}//namespace
