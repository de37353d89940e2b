using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Windows.APIs.User32
{
    /// <summary>
    /// Declarations of user32.dll
    /// </summary>
    public static class User32Api
    {
        /// <summary>
        /// Returns the active window of the calling thread, or zero when there is none.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Copies at most <paramref name="nMaxCount"/> - 1 characters of the window's title and
        /// returns the number copied.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int GetWindowTextA(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
    }
}
