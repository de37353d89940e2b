using System.Runtime.InteropServices;

namespace Windows.APIs.Kernel32
{
    /// <summary>
    /// Declarations of kernel32.dll
    /// </summary>
    public static class Kernel32Api
    {
        /// <summary>
        /// Retrieves the current usage of physical and virtual memory; fails unless
        /// <see cref="MEMORYSTATUSEX.dwLength"/> is the structure size.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);
    }
}
