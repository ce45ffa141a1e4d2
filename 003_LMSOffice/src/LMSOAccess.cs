/*
 * Declares state for an Access-specific subclass of LMSOOfficeApp, including a DAO recordset and a
 * WPF dispatcher timer.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using Microsoft.Office.Interop.Access;
using System.Windows;
using System.Timers;
using System.Windows.Controls;
using System.Media;
using LMSOffice.Properties;
using Microsoft.Office.Interop.Access.Dao;
namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp
    {
        public int KeyCount;
        public bool bCorrectAux = false;
        public string[] ValuesRow;
        public int AuxWidth = 540;
        public int auxQuery = 0;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public List<string> tablasItems = new List<string>();
        private Microsoft.Office.Interop.Access.Dao.Recordset consultasTab;
        /// <summary>
        /// Bound to the constructing thread's dispatcher; it stays idle until started.
        /// </summary>
        DispatcherTimer CheckMessageWindows = new DispatcherTimer();
    }
}
