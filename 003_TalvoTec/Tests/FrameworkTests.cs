using System;
using System.Drawing;
using NUnit.Framework;
using TalvoTec.Constraints;
using TalvoTec.Constraints.Nullifiers;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.ForArgument, Asserts, Judges, the environment checks, ExceptionMessageProvider, and
    /// the failure reports all of them rest on.
    /// </summary>
    [TestFixture]
    public class FrameworkTests
    {
        [Test]
        public void ForArgument_ThrowsArgumentExceptionNamingTheArgument()
        {
            Expects.ForArgument.That("x", "aValue").IsNotNull();

            var anError = Assert.Throws<ArgumentException>(() => Expects.ForArgument.That((string)null, "aValue").IsNotNull());
            Assert.AreEqual("aValue", anError.ParamName);
            StringAssert.Contains("expected : not null", anError.Message);

            anError = Assert.Throws<ArgumentException>(() => Expects.ForArgument.That(new int[2, 2], "anArray").Rank.Is(1));
            Assert.AreEqual("anArray", anError.ParamName);
            StringAssert.Contains("target   : anArray.Rank", anError.Message);
        }

        [Test]
        public void Asserts_HandOutNullConstraintsWithoutVisualStudio_AndFailThrowsInDebug()
        {
            Asserts.That(false);
            Asserts.That((object)null, "aName").IsNotNull();
            Asserts.That(new Size(1, 1)).Width.Is(5);
            Asserts.ForArgument.That((string)null, "aValue").IsNotNull();
            Asserts.ThatEnvironment().IsDebugging();
            Assert.IsInstanceOf<NullObjectConstraint>(Asserts.That((object)null));

#if DEBUG
            var anError = Assert.Throws<AssertionProhibitedCodeAreaException>(() => Asserts.Fail("unreachable code"));
            StringAssert.Contains("    unreachable code", anError.Message);
            Assert.AreEqual("aMessage", Assert.Throws<ArgumentException>(() => Asserts.Fail(null)).ParamName);
#endif
        }

        [Test]
        public void Judges_AnswerTrueOrFalseWithoutExceptionsOrReports()
        {
            Assert.IsTrue(Judges.That(5).IsGreaterThan(3));
            Assert.IsFalse(Judges.That(5).IsGreaterThan(7));
            Assert.IsFalse(Judges.That(false));
            Assert.IsTrue(Judges.That((object)null).IsNull);
            Assert.IsFalse(Judges.That((string)null).Contains("a"));
            Assert.IsFalse(Judges.That(new[] { 1, 2 }).Count.Is(3));
            Assert.IsTrue(Judges.That(new Rectangle(0, 0, 2, 2)).Contains(new Point(1, 1)));
            Assert.IsFalse(Judges.That(Color.Red).Is(Color.Blue));

            var aJudge = Judges.That("abc");
            Assert.IsFalse(aJudge.Strings.Length.Is(4));
            Assert.IsNull(aJudge.FailedInfo.ExpectedMessage);
        }

        [Test]
        public void ThatEnvironment_FindsNoDebuggingVisualStudio()
        {
            Assert.IsFalse(Judges.ThatEnvironment().IsDebugging);
            Expects.ThatEnvironment().ActiveConfigurationName.IsNull();

            Failure.Reports(() => Expects.ThatEnvironment().IsDebugging(),
                            "target   : Environment.", "expected : contains debug", "actual   : null");
        }

        [Test]
        public void ExceptionMessageProvider_GivesTheFixedAndTheMemberMessage()
        {
            Assert.AreEqual("想定外のコード位置に到達しました。", ExceptionMessageProvider.UnSupportedCodeAreaMessage);
            Assert.AreEqual("System.String はメンバ Foo をサポートしていません。",
                            ExceptionMessageProvider.CreateNotSupportMemberMessage(typeof(string), "Foo"));
        }

        [Test]
        public void JudgementFailedInfo_NamesTargetExpectationAndActual()
        {
            var anInfo = new JudgementFailedInfo("aName", "line1" + Environment.NewLine + "line2", "not null");
            anInfo.DetailNames.Add("Strings");
            anInfo.DetailNames.Add("Length");

            StringAssert.Contains("target   : aName.Strings.Length", anInfo.Message);
            StringAssert.Contains("expected : not null", anInfo.Message);
            StringAssert.Contains("actual   : line1" + Environment.NewLine + new string(' ', 15) + "line2", anInfo.Message);
            StringAssert.DoesNotContain("target", new JudgementFailedInfo("", 1, "x").Message);
            Assert.AreEqual(string.Empty, new JudgementFailedInfo("aName", 1, " ").Message);
        }

        [Test]
        public void SubConstraints_ReportThroughTheirParent()
        {
            Failure.Reports(() => Expects.That((object)5, "aValue").Strings.Length.Is(2),
                            "target   : aValue.Strings.Length", "expected : 2", "actual   : 1");
            Failure.Reports(() => Expects.That(" hi ", "aText").Trimmed.Length.Is(4), "target   : aText.Trimmed.Length");
            Failure.Reports(() => Expects.That(new[] { 1, 2 }, "anArray").Count.Is(3), "target   : anArray.Count");
            Failure.Reports(() => Expects.That(new Size(3, 4), "aSize").Bounds.Width.Is(5), "target   : aSize.Bounds.Width");

            var aConstraint = new ObjectConstraint("abc", "aText");
            aConstraint.IsNull();
            JudgementFailedEventArgs aFailure = null;
            aConstraint.Failed += (aSender, e) => aFailure = e;
            aConstraint.Strings.Length.Is(2);
            Assert.AreEqual("aText", aFailure.TargetName);
            CollectionAssert.AreEqual(new[] { "Strings", "Length" }, aFailure.FailedInfo.DetailNames);
        }
    }
}
