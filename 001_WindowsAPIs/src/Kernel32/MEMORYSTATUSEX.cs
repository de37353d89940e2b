using System.Runtime.InteropServices;

namespace Windows.APIs.Kernel32
{
    /// <summary>
    /// Physical and virtual memory figures filled by <see cref="Kernel32Api.GlobalMemoryStatusEx"/>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MEMORYSTATUSEX
    {
        /// <summary>Size of the structure in bytes, set by the caller</summary>
        public uint dwLength;
        /// <summary>Percentage of physical memory in use</summary>
        public uint dwMemoryLoad;
        /// <summary>Total physical memory in bytes</summary>
        public ulong ullTotalPhys;
        /// <summary>Available physical memory in bytes</summary>
        public ulong ullAvailPhys;
        /// <summary>Current committed memory limit in bytes</summary>
        public ulong ullTotalPageFile;
        /// <summary>Memory that can still be committed in bytes</summary>
        public ulong ullAvailPageFile;
        /// <summary>User-mode virtual address space of the process in bytes</summary>
        public ulong ullTotalVirtual;
        /// <summary>Unreserved and uncommitted user-mode virtual memory in bytes</summary>
        public ulong ullAvailVirtual;
        /// <summary>Reserved, always 0</summary>
        public ulong ullAvailExtendedVirtual;
    }
}
