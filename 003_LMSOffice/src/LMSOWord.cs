/*
 * Holds the state of a Word-automation class (counters, flags, the current selection and
 * hyperlink, and image-related values) and declares a native FindWindow lookup; it suppresses
 * warning CS0649 because the private fields here are never assigned in this declaration.
 */
#pragma warning disable CS0649
#nullable disable
#nullable disable
#nullable disable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using LMSOHelpers;
using Microsoft.Office.Interop.Word;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using DataFormats = System.Windows.DataFormats;
using Graphics = System.Drawing.Graphics;
using ListBox = System.Windows.Forms.ListBox;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseButtons = System.Windows.Forms.MouseButtons;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;
namespace LMSOffice;
public partial class LMSOWord : LMSOOfficeApp
{
    private string[] ValuesSplit;

    public int KeyCount;

    public Selection Sel;

    public Hyperlink h;

    public bool bDoubleClick;

    public bool bOpenedDocument;

    public int CountDocuments;

    public string InsertPictureWindowType;

    public bool bMacrosSecurityChecked;

    /// <summary>
    /// This is the only flag that starts true; every other bool starts false.
    /// </summary>
    public bool bValidateMacros = true;

    public int images;

    public int smartArt;

    public int pages;

    public bool buid;

    public bool EnableImageInspector;

    public string imageTitle;

    /// <summary>
    /// Word exposes an inline picture as an InlineShape and a floating one through a ShapeRange.
    /// </summary>
    private InlineShape inlineShape;

    private ShapeRange shapeRange;

    public int iTMPTotalImages;

    public string sTMPLastPicture
    {
        get;
        set;
    }

    public string LastPicturePath
    {
        get;
        set;
    }

    /// <summary>
    /// This property has no initializer, so it is null until assigned.
    /// </summary>
    public List<string> ImagesInserted
    {
        get;
        set;
    }

    /// <summary>
    /// FindWindow returns zero when no top-level window matches; SetLastError lets
    /// Marshal.GetLastWin32Error report why.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError=true)]
    private static extern nint FindWindow(string lpClassName, string lpWindowName);
}
