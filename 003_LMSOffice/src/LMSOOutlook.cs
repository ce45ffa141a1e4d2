using LMSOEnums;
using System.Windows;
using Microsoft.Win32;
using System.Runtime.InteropServices.ComTypes;

namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Default profile to use, in case none is specified in new session launch instructions.
        /// </summary>
        public string sDefaultProfileName;

    }
}
