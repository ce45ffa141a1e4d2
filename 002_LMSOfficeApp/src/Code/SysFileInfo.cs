/*
 * Guesses a file's MIME type from its content: getMimeFromFile reads up to the first 256 bytes and
 * hands them to the urlmon FindMimeFromData routine. It returns that routine's answer, or
 * "unknown/unknown" when the call throws.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LMSOfficeApp.Code
{
    public static class SysFileInfo
    {
        [DllImport(@"urlmon.dll", CharSet = CharSet.Auto)]
        static extern UInt32 FindMimeFromData(
            UInt32 pBC,
            [MarshalAs(UnmanagedType.LPStr)] string pwzUrl,
            [MarshalAs(UnmanagedType.LPArray)]
                byte[] pBuffer,
            UInt32 cbSize,
            [MarshalAs(UnmanagedType.LPStr)] string pwzMimeProposed,
            UInt32 dwMimeFlags,
            out IntPtr ppwzMimeOut,
            UInt32 dwReserverd
        );


        public static string getMimeFromFile(string sFilename)
        {
            byte[] buffer = new byte[256];
            using (FileStream fs = new FileStream(sFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // A file shorter than 256 bytes leaves the rest of the buffer zero, yet all 256
                // bytes are still passed on. Errors opening or reading the file are not caught and
                // reach the caller.
                if (fs.Length >= 256)
                    fs.Read(buffer, 0, 256);
                else
                    fs.Read(buffer, 0, (int)fs.Length);
            }
            try
            {
                IntPtr mimetype;
                FindMimeFromData(0, null, buffer, 256, null, 0, out mimetype, 0);
                string mime = Marshal.PtrToStringUni(mimetype);
                Marshal.FreeCoTaskMem(mimetype);
                return mime;
            }
            catch (Exception)
            {
                return "unknown/unknown";
            }
        }


    }
}
