using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace LMSOfficeApp
{
    /// <summary>
    /// A message window whose text can hold bold runs (txtMsg.Inlines) and which the exercise
    /// window can close itself, unlike a MessageBox.
    /// </summary>
    public partial class WinMsg : Window
    {
        public WinMsg()
        {
            InitializeComponent();
        }

        public void SetImage(System.Drawing.Icon icon)
        {
            imgIcon.Source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
