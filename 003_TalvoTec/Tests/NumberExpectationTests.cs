/*
 * Tests Expects.That on the numeric types and DateTime, including range bounds, exact 64-bit
 * values and the names a failure gives.
 */
using System;
using NUnit.Framework;
using TalvoTec.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over the numeric types and DateTime.
    /// </summary>
    [TestFixture]
    public class NumberExpectationTests
    {
        [Test]
        public void ThatNumber_ComparesEachNumericType_AndReportsAFailedComparison()
        {
            // IsInThe includes its upper bound: 10 passes for 1 to 10.
            Expects.That(10, "aCount").IsInThe(1, 10);
            Expects.That((byte)0).IsZero();
            Expects.That((short)-3).IsOdd();
            Expects.That(-3L).IsNegative();
            Expects.That(2.0).IsInteger();
            Expects.That(1.5m).IsNotInteger();
            Expects.That(0.5f).IsInThe(0f, 1f);
            // The largest ulong still compares correctly with the one below it.
            Expects.That(ulong.MaxValue).IsGreaterThan(ulong.MaxValue - 1);

            Failure.Reports(() => Expects.That(5, "aCount").IsGreaterThan(10),
                            "target   : aCount", "expected : greater than 10", "actual   : 5");
            // Equal values fail a strict less-than.
            Failure.Reports(() => Expects.That(10).IsLessThan(10), "expected : less than 10");
            // The report prints all 19 digits, so the two values stay distinct.
            Failure.Reports(() => Expects.That(long.MaxValue).Is(long.MaxValue - 1),
                            "expected : 9223372036854775806", "actual   : 9223372036854775807");
            Failure.Reports(() => Expects.That(0.5f).IsNotInThe(0f, 1f), "expected : not in the range 0 to 1");
        }

        [Test]
        public void ThatDateTime_ComparesMomentsAndParts_AndReportsAFailure()
        {
            var aDay = new DateTime(2020, 5, 6, 7, 8, 9);
            Expects.That(aDay, "aDay").IsFront(aDay.AddDays(1));
            Expects.That(aDay).IsBack(aDay.AddDays(-1));
            // The lower bound is inclusive too: the moment itself passes.
            Expects.That(aDay).IsInThe(aDay, aDay.AddDays(1));
            Expects.That(aDay).Second.Is(9);

            // IsFront is strict, so a moment is not in front of itself.
            Failure.Reports(() => Expects.That(aDay, "aDay").IsFront(aDay), "target   : aDay", "expected : front of");
            // Month is 5, so expecting 6 names aDay.Month.
            Failure.Reports(() => Expects.That(aDay, "aDay").Month.Is(6),
                            "target   : aDay.Month", "expected : 6", "actual   : 5");
        }
    }
}
