using System;
using System.Windows;
using LMSOfficeApp.Code;
using System.ComponentModel;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinEnlargeImg.xaml
    /// </summary>
    public partial class WinEnlargeImg : Window
    {
        public bool isClosing;
        public bool bHide = true;

        public WinEnlargeImg()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Clicking away from the enlarged image closes it, unless a close is already in progress.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (!isClosing)
                Close();

        }

        /// <summary>
        /// While bHide is true, closing only hides the window so it can be shown again; isClosing
        /// stops the Deactivated handler from calling Close again while it hides.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                this.isClosing = true;
                if (this.bHide)
                {
                    e.Cancel = true;
                    this.Hide();
                    // The hidden window is shown again for the next image.
                    this.isClosing = false;
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }

        }

        private void wbImg_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                dynamic doc = wbImg.Document;
                SysTools.WBDisableOptionsWebBrowser(doc);
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

    }
}
