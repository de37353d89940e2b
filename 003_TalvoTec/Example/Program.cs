/*
 * Runs three expectations that hold, prints three Judges results as booleans, then triggers one
 * failing expectation and prints its report.
 */
using System;
using System.Drawing;
using TalvoTec.Framework;

namespace TalvoTec.Example
{
    /// <summary>
    /// Checks a few values with Expects and Judges, then prints the report of one failed expectation.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            var aTitle = "TalvoTec example";
            var aWindow = new Rectangle(10, 20, 300, 200);

            // Wildcard matching ignores case, so the lower-case pattern matches this title.
            Expects.That(aTitle, "aTitle").Matches("talvotec*");
            // The rectangle spans x 10 to 310 and y 20 to 220, so (100, 100) lies inside.
            Expects.That(aWindow, "aWindow").Contains(new Point(100, 100));
            Expects.That(new[] { 3, 1, 2 }, "someNumbers").IsEquivalentTo(new[] { 1, 2, 3 });
            Console.WriteLine("Expectations met for aTitle, aWindow and someNumbers.");

            Console.WriteLine("Judges.That(42).IsEven               = " + Judges.That(42).IsEven);
            Console.WriteLine("Judges.That(aTitle).Contains(\"demo\") = " + Judges.That(aTitle).Contains("demo"));
            Console.WriteLine("Judges.That(Color.Red).Is(\"Blue\")   = " + Judges.That(Color.Red).Is("Blue"));

            try
            {
                // Width is 300, so this throws; the exit code is 0 only when the report is
                // printed, and 1 if no exception came.
                Expects.That(aWindow, "aWindow").Size.Width.IsLessThan(100);
            }
            catch (InvalidOperationException anException)
            {
                Console.WriteLine("One expectation failed:" + anException.Message);
                return 0;
            }
            return 1;
        }
    }
}
