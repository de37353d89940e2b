/*
 * Tests Expects.That on characters and strings, derived strings such as upper-case or
 * empty-line-removed text, and the wildcard and regular-expression rules of matching.
 */
using System;
using NUnit.Framework;
using TalvoTec.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over char and string, and the pattern rules of string matching.
    /// </summary>
    [TestFixture]
    public class TextExpectationTests
    {
        [Test]
        public void ThatChar_ClassifiesCharacters_AndReportsAFailedClass()
        {
            Expects.That('a', "aChar").IsAlphabet();
            Expects.That('7').IsNumber();
            Expects.That('\t').IsTab();
            Expects.That('あ').IsTwoByte();
            // The test expects 'あ' to count as two bytes.
            Expects.That('あ').ByteCount.Is(2);

            Failure.Reports(() => Expects.That('1', "aChar").IsAlphabet(),
                            "target   : aChar", "expected : alphabet", "actual   : 1");
            // 'a' has code 97, so 98 fails and the report names aChar.Code.
            Failure.Reports(() => Expects.That('a', "aChar").Code.Is(98),
                            "target   : aChar.Code", "expected : 98", "actual   : 97");
        }

        [Test]
        public void ThatString_ChecksContentAndDerivedStrings_AndReportsAFailure()
        {
            Expects.That("Hello", "aText").StartsWith("He");
            Expects.That("Hello", "aText").UpperCase.Is("HELLO");
            Expects.That("12.5").Characters.IsNumberOrPeriod();
            Expects.That("  ").IsEmptyByTrimmed();
            Expects.That("a" + Environment.NewLine + Environment.NewLine + "b").EmptyLineRemoved.Is("a" + Environment.NewLine + "b");
            // Bare carriage returns count as line breaks, blank lines go, and each kept break
            // becomes Environment.NewLine, the trailing one included.
            Expects.That("a\r\rb\r").EmptyLineRemoved.Is("a" + Environment.NewLine + "b" + Environment.NewLine);

            Failure.Reports(() => Expects.That("hello", "aText").Contains("xyz"),
                            "target   : aText", "expected : contains xyz", "actual   : hello");
            Failure.Reports(() => Expects.That((string)null, "aText").EndsWith("a"),
                            "expected : ends with a", "actual   : null");
            var anError = Assert.Throws<ArgumentException>(() => Expects.That("abc").Contains(null));
            // A null expected string is an argument error, not a failed expectation.
            Assert.AreEqual("anExpectedString", anError.ParamName);
        }

        /// <summary>
        /// Cases: '*' matches any run and '?' one character, '.' and brackets are literal, case is
        /// ignored, text must match from its start, abc matches the start of abcdef yet ab? fails
        /// on abcd, and an empty pattern matches anything.
        /// </summary>
        [TestCase("abcdef", "a*f", true)]
        [TestCase("abc", "a?c", true)]
        [TestCase("abc", "a.c", false)]
        [TestCase("a.c", "a.c", true)]
        [TestCase("abcdef", "abc", true)]
        [TestCase("xabc", "abc", false)]
        [TestCase("abcd", "ab?", false)]
        [TestCase("ABC", "abc", true)]
        [TestCase("a[1]", "a[?]", true)]
        [TestCase("zzz", "", true)]
        public void Matches_FollowsTheWildcardRules(string aText, string aPattern, bool anExpected)
        {
            Assert.AreEqual(anExpected, Judges.That(aText).Matches(aPattern));
        }

        [Test]
        public void MatchesRegularExpression_IsUnanchored_AndReportsThePattern()
        {
            // The regular expression may match anywhere in the text.
            Expects.That("abc123", "aText").MatchesRegularExpression(@"\d+");
            // Null text judges false instead of throwing.
            Assert.IsFalse(Judges.That((string)null).MatchesRegularExpression("a"));

            Failure.Reports(() => Expects.That("abc", "aText").MatchesRegularExpression(@"^\d+$"),
                            "target   : aText", @"expected : matches regular expression ^\d+$", "actual   : abc");
            // Matching starts at the first character, so b* fails on abcdef.
            Failure.Reports(() => Expects.That("abcdef", "aText").Matches("b*"),
                            "expected : matches wildcard pattern b*");
            // An invalid pattern throws ArgumentException rather than producing a report.
            Assert.Throws<ArgumentException>(() => Expects.That("abc").MatchesRegularExpression("("));
        }
    }
}
