/*
 * Reads the machine's memory figures with GlobalMemoryStatusEx and prints each one, stopping early
 * if the call fails. It then measures three strings in a default TextBox's font through GDI. For
 * each string it takes an HDC from the Graphics, selects the font, measures the text, puts the old
 * object back and releases the HDC, so every GetHdc is matched by a ReleaseHdc before the next
 * pass.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Windows.APIs.Gdi32;
using Windows.APIs.Kernel32;

namespace Windows.APIs.Example
{
    /// <summary>
    /// Prints this machine's memory figures and the extent of short texts in a TextBox's font.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var memoryStatus = new MEMORYSTATUSEX();
            // Marshal.SizeOf gives the unmanaged size of the sequential struct: two uints (8
            // bytes) plus seven ulongs (56 bytes), so 64.
            memoryStatus.dwLength = (uint)Marshal.SizeOf(memoryStatus);
            if (!Kernel32Api.GlobalMemoryStatusEx(ref memoryStatus))
            {
                Console.WriteLine("GlobalMemoryStatusEx failed");
                return;
            }
            Console.WriteLine("Memory load:          {0} %", memoryStatus.dwMemoryLoad);
            Console.WriteLine("Total physical:       {0} bytes", memoryStatus.ullTotalPhys);
            Console.WriteLine("Available physical:   {0} bytes", memoryStatus.ullAvailPhys);
            Console.WriteLine("Total page file:      {0} bytes", memoryStatus.ullTotalPageFile);
            Console.WriteLine("Available page file:  {0} bytes", memoryStatus.ullAvailPageFile);
            Console.WriteLine("Total virtual:        {0} bytes", memoryStatus.ullTotalVirtual);
            Console.WriteLine("Available virtual:    {0} bytes", memoryStatus.ullAvailVirtual);

            var textBox = new TextBox();
            // One font handle is made here and reused for all three measurements.
            var hfont = textBox.Font.ToHfont();
            using (var graphics = textBox.CreateGraphics())
            {
                Console.WriteLine("Font: {0} {1} pt", textBox.Font.Name, textBox.Font.Size);
                foreach (var text in new[] { "B", "BPM", "BPM Calculator" })
                {
                    var hdc = graphics.GetHdc();
                    // The returned handle is what was selected before, kept so it can be put back
                    // ahead of ReleaseHdc.
                    var oldObject = Gdi32Api.SelectObject(hdc, hfont);
                    SIZE extent;
                    // Passing text.Length measures the whole string; the return value is not
                    // checked.
                    Gdi32Api.GetTextExtentPoint32A(hdc, text, text.Length, out extent);
                    Gdi32Api.SelectObject(hdc, oldObject);
                    graphics.ReleaseHdc(hdc);
                    Console.WriteLine("\"{0}\": {1} x {2} pixels", text, extent.cx, extent.cy);
                }
            }
        }
    }
}
