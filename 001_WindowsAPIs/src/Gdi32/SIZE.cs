using System.Runtime.InteropServices;

namespace Windows.APIs.Gdi32
{
    /// <summary>
    /// Width and height of a rectangle
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIZE
    {
        /// <summary>Width</summary>
        public int cx;
        /// <summary>Height</summary>
        public int cy;
    }
}
