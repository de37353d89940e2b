using System;
using System.Runtime.InteropServices;

namespace Windows.APIs.Gdi32
{
    /// <summary>
    /// Declarations of gdi32.dll
    /// </summary>
    public static class Gdi32Api
    {
        /// <summary>
        /// Selects an object into the device context and returns the object it replaces.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        /// <summary>
        /// Measures the first <paramref name="c"/> characters of a string with the font selected
        /// into the device context; returns non-zero on success.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Ansi)]
        public static extern int GetTextExtentPoint32A(IntPtr hdc, string lpString, int c, out SIZE lpSize);
    }
}
