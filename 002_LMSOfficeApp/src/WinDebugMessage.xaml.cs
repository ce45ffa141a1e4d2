/*
 * Debug window that keeps two logs, validation messages and hot-key events. Each log shows newest
 * entries first because every entry is inserted at the start of the text. Two buttons clear the
 * logs; the hot-key button also replaces InspectHotKeys' list with an empty one when it is set.
 */
using System;
using System.Windows;
using LMSOfficeApp.Code;
using LMSOffice;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinDebugMessage.xaml
    /// </summary>
    public partial class WinDebugMessage : Window
    {
        public LMSOInspectHotKeys InspectHotKeys;
        public ExamData Data { get; set; }

        public WinDebugMessage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            txtLogValidations.Text = "";
        }

        public void AddMessage(string sMessage)
        {
            txtLogValidations.Text = txtLogValidations.Text.Insert(0, sMessage + Environment.NewLine);
        }
        public void AddHotKeyLog(string sMessage)
        {
            txtLogHotKeys.Text = txtLogHotKeys.Text.Insert(0, sMessage + Environment.NewLine);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (InspectHotKeys != null)
                InspectHotKeys.HotKeys = new System.Collections.Generic.List<LMSOffice.LMSOHotKey>();
            txtLogHotKeys.Text = "";
        }
    }
}
