/*
 * Closes the exercises window and the whole application. cb asks the WPF application to shut down,
 * closes the exit window when one exists, then runs the form's own close step, in that order. The
 * static logger is shared by every instance of the class.
 */
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Orientation = System.Windows.Controls.Orientation;
using MessageBox = System.Windows.MessageBox;
using Application = System.Windows.Forms.Application;

namespace LMSOfficeApp
{
    using System.Drawing;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using JServices;
    using System.Windows.Markup;
    using System.Web;
    using log4net;
    using System.Web.UI;
    using LMSOffice;
    using LMSOfficeApp.Code;
    using LMSOHelpers;
    using LMSOEnums;
    using System.Windows.Interop;
    using RectangleF = System.Drawing.RectangleF;
    using Point = System.Windows.Point;
    using LMSOfficeManage;
    using DataGrid = System.Windows.Controls.DataGrid;
    using System.Windows.Threading;
    using LMSOfficeApp.Properties;

    /// <summary>
    /// Lógica de interacción para WinExercises.xaml
    /// </summary>
    public partial class WinExercises : Window
    {

        #region Variables for register in log

        /// <summary>
        /// The log file
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

        #endregion Variables for register in log

        /// <summary>
        /// Application close caller, delegate for clossing all aplication and internal variables
        /// </summary>

        private void cb()
        {
            // The full name is required because Application is aliased to the Windows Forms type
            // in this file.
            System.Windows.Application.Current.Shutdown();
            // WinExit may never have been created, so it is closed only when the field holds a
            // window.
            if (WinExit != null)
            {
                WinExit.Close();
            }
            // Runs last, after the shutdown request and the exit window have been handled.
            CloseForm();
        }
    }
}
