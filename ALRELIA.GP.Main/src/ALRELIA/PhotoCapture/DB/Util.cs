/*
 * Wraps Win32 calls for finding, hiding and posting commands to top-level windows by their
 * caption, plus a helper that reads an image from the clipboard. Each window lookup passes only a
 * title to FindWindow, so any top-level window whose caption matches exactly is used.
 * getImageFromClipboard waits, copies the clipboard image and turns pure black pixels white. The
 * class keeps no state, so the methods can be called in any order.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALRELIA.PhotoCapture.DB
{
    class Util
    {
        private const int WM_USER = 1024;
        private const int WM_COMMAND = 273;

        // These are the Win32 API functions we will be using
        [DllImport("User32.dll")]
        private static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("User32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hDc);
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hDc);
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, int RasterOp);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);
        [DllImport("user32.dll")]
        public static extern IntPtr SetClipboardData(int wFormat, IntPtr hMem);
        [DllImport("user32.dll")]
        public static extern long CopyImage(long handle, long imageType, long newWidth, long newHeight, long lFlags);
        [DllImport("user32.dll")]
        public static extern bool EmptyClipboard();
        [DllImport("user32.dll")]
        public static extern bool CloseClipboard();
        [DllImport("user32.dll")]
        public static extern bool OpenClipboard(IntPtr hwnd);

        /// <summary>
        /// Returns true when a top-level window with exactly this caption exists; any exception
        /// thrown by the lookup also gives false.
        /// </summary>
        public static bool IsProcessOpen(string WinName)
        {
            try
            {
                IntPtr hWnd = Util.FindWindow(null, WinName);
                if (hWnd != IntPtr.Zero)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static void startProcess(String name)
        {
            // Process.Start returns without waiting for the new program's window, and the lookup
            // below runs straight after it.
            System.Diagnostics.Process.Start(name);
            IntPtr hWnd = Util.FindWindow(null, "Light Return");
            // Command 0 hides the window whose caption is Light Return, whichever process owns it.
            ShowWindow(hWnd, 0);
        }

        public static bool NotifyDPL(string WinName)
        {
            try
            {
                IntPtr hWnd = Util.FindWindow(null, WinName);
                if (hWnd != IntPtr.Zero)
                {
                    // PostMessage only queues the command and does not wait for it to be handled,
                    // so true means just that a matching window was found.
                    Util.PostMessage(hWnd, WM_COMMAND, 1124, 0);
                    
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static System.Drawing.Image getImageFromClipboard()
        {
            // Blocks the calling thread for one second before reading the clipboard;
            // Clipboard.GetImage needs an STA thread.
            System.Threading.Thread.Sleep(1000);
            // Copies the clipboard image into a new Bitmap, which the loop below edits in place.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(System.Windows.Forms.Clipboard.GetImage());
            System.Drawing.Color cblack = System.Drawing.Color.FromArgb(150,150,150);
            // Only this colour is compared below; FromArgb gives alpha 255, so a pixel matches
            // only if it is fully opaque black.
            System.Drawing.Color cprobablyblack = System.Drawing.Color.FromArgb(0, 0, 0);
            System.Drawing.Color cwhite = System.Drawing.Color.FromArgb(255,255,255);

            // The outer index is the x column and the inner one the y row, matching GetPixel(x,
            // y); a 2 by 3 image makes six checks.
            for (int j = 0; j < bmp.Width; j++)            
                for (int i = 0; i < bmp.Height; i++)
                {
                    // A pixel of (0, 0, 0) becomes (255, 255, 255); a near-black one such as (1,
                    // 0, 0) is left as it is.
                    if (bmp.GetPixel(j, i) == cprobablyblack)
                        bmp.SetPixel(j, i, cwhite);
                }

            // The caller receives the new bitmap and is responsible for disposing it.
            return (System.Drawing.Image)bmp;

        }
    }
}
