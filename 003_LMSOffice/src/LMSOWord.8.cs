using Word = Microsoft.Office.Interop.Word;
using System.Windows;


using Vbe.Interop;
using Microsoft.Vbe.Interop;

using LMSOEnums;
using LMSOHelpers;
using LMSompatibility_checker;
using System.Windows.Automation;
using Microsoft.Office.Interop.Word;
using System.Media;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace LMSOffice
{
    public partial class LMSOWord : LMSOOfficeApp
    {
    }
}
