using System;
using NUnit.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Runs a check that must fail through Expects, and asserts on the key parts of its report.
    /// </summary>
    internal static class Failure
    {
        internal static string Reports(TestDelegate aCheck, params string[] someParts)
        {
            var aMessage = Assert.Throws<InvalidOperationException>(aCheck).Message;
            foreach (var aPart in someParts)
            {
                StringAssert.Contains(aPart, aMessage);
            }
            return aMessage;
        }
    }
}
