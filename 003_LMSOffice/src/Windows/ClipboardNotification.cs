using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LMSOffice
{
    /// <summary>
    /// Raises ClipboardUpdate each time the content of the clipboard changes. A message-only window
    /// is registered as a clipboard format listener the first time the class is used; its messages
    /// are dispatched by the message loop of that thread.
    /// </summary>
    public static class ClipboardNotification
    {
        [DllImport("USER32.DLL", SetLastError = true)]
        private static extern bool AddClipboardFormatListener(IntPtr hwnd);

        private const int WM_CLIPBOARDUPDATE = 0x031D;
        private static readonly IntPtr HWND_MESSAGE = new IntPtr(-3);

        public static event EventHandler ClipboardUpdate;

        private static NotificationWindow Window;

        static ClipboardNotification()
        {
            Window = new NotificationWindow();
        }

        private class NotificationWindow : NativeWindow
        {
            public NotificationWindow()
            {
                CreateHandle(new CreateParams { Parent = HWND_MESSAGE });
                AddClipboardFormatListener(Handle);
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_CLIPBOARDUPDATE)
                {
                    ClipboardUpdate?.Invoke(null, EventArgs.Empty);
                }
                base.WndProc(ref m);
            }
        }
    }
}
