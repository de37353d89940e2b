/*
 * Calls GlobalMemoryStatusEx with a MEMORYSTATUSEX passed by reference, without checking the
 * figures it returns.
 */
using System.Runtime.InteropServices;
using global::NUnit.Framework;

namespace Windows.APIs.Kernel32.Tests
{
    /// <summary>
    /// Tests for <see cref="Kernel32Api"/>
    /// </summary>
    [TestFixture]
    public class Kernel32ApiTester
    {
        [Test]
        public void GlobalMemoryStatusEx()
        {
            // Arrange.
            var memoryStatus = new MEMORYSTATUSEX();

            // The Win32 call needs dwLength set to the structure's size before it runs.
            memoryStatus.dwLength = (uint)Marshal.SizeOf(memoryStatus);

            Kernel32Api.GlobalMemoryStatusEx(ref memoryStatus);
        }
    }
}
