using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace LMSOfficeApp
{
    /// <summary>
    /// The object handed to the pages as window.external: the question page calls ShowImage for
    /// a picture it shows enlarged, and the enlarged picture's page calls ResizeWin with its size.
    /// </summary>
    [ComVisible(true)]
    public class WebBrowserHelper
    {
        private readonly WinExercises winExercises;
        private readonly WinEnlargeImg winEnlargeImg;

        public WebBrowserHelper(WinExercises winExercises, WinEnlargeImg winEnlargeImg)
        {
            this.winExercises = winExercises;
            this.winEnlargeImg = winEnlargeImg;
        }

        public void ShowImage(string sURL)
        {
            winExercises.ShowImage(sURL);
        }

        /// <summary>
        /// Fits the window to the picture plus its margins, within the work area.
        /// </summary>
        public void ResizeWin(int iWidth, int iHeight)
        {
            if (winEnlargeImg == null)
                return;
            winEnlargeImg.Width = Math.Min(iWidth + 40, SystemParameters.WorkArea.Width);
            winEnlargeImg.Height = Math.Min(iHeight + 60, SystemParameters.WorkArea.Height);
            winEnlargeImg.Left = (SystemParameters.WorkArea.Width - winEnlargeImg.Width) / 2;
            winEnlargeImg.Top = (SystemParameters.WorkArea.Height - winEnlargeImg.Height) / 2;
        }
    }
}
