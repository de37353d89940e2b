using System.Runtime.InteropServices;
using global::NUnit.Framework;

namespace Windows.APIs.Kernel32.Tests
{
    /// <summary>
    /// Tests for <see cref="Kernel32ApiProvider"/>
    /// </summary>
    [TestFixture]
    public class Kernel32ApiProviderTester
    {
        [Test]
        public void GlobalMemoryStatusEx()
        {
            // Arrange.
            var memoryeSatus = new MEMORYSTATUSEX();

            // GlobalMemoryStatusEx requires dwLength set to the structure size before the call,
            // otherwise it fails.
            memoryeSatus.dwLength = (uint)Marshal.SizeOf(memoryeSatus);

            Kernel32Api.GlobalMemoryStatusEx(ref memoryeSatus);
        }
    }
}
