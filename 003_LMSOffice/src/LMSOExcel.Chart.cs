/*
 * Checks whether the active Excel chart's style or color matches a given string, by comparing the
 * property's string form through StringExtensions.IsEqualTo.
 */
using System.Windows.Automation;
using LMSOffice;
using LMSOEnums;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using LMSOffice.Properties;
using System.Windows.Forms;
using System.Timers;
using LMSOHelpers;
using Microsoft.Office.Core;

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        private bool MatchesChartStyle(string x)
        {
            // The style value is converted with ToString before comparing, so x must be given in
            // that string form.
            return StringExtensions.IsEqualTo(excel.Application.ActiveChart.ChartStyle.ToString(), x);
        }
        private bool MatchesChartColor(string c) { return StringExtensions.IsEqualTo(excel.Application.ActiveChart.ChartColor.ToString(), c); }
    }
}
