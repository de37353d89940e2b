/*
 * Tests Expects.That on object and bool, and ObjectJudge answering sub-checks as booleans.
 */
using System;
using NUnit.Framework;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over object and bool.
    /// </summary>
    [TestFixture]
    public class ObjectExpectationTests
    {
        [Test]
        public void ThatObject_PassesMetExpectations_AndReportsTargetExpectedAndActual()
        {
            var anObject = new object();
            Expects.That(anObject, "anObject").ReferenceIs(anObject);
            Expects.That((object)"abc", "aText").Is("abc");
            Expects.That((object)null, "aNothing").IsNull();
            Expects.That((object)5).Type.Is(typeof(int));

            Failure.Reports(() => Expects.That((object)null, "aName").IsNotNull(),
                            "target   : aName", "expected : not null", "actual   : null");
            // A second plain object differs by reference, and the report names its type.
            Failure.Reports(() => Expects.That(anObject, "anObject").ReferenceIs(new object()),
                            "expected : reference is System.Object");
            // The Type of a boxed 5 is System.Int32.
            Failure.Reports(() => Expects.That((object)5, "aValue").Type.Is(typeof(string)),
                            "target   : aValue.Type", "expected : System.String", "actual   : System.Int32");

            var aJudge = new ObjectJudge(5, "aValue");
            // Strings is the text of the value and the hash code of an int is the int itself, so
            // all three are true.
            Assert.IsTrue(aJudge.Strings.Is("5") && aJudge.HashCode.Is(5) && aJudge.Type.Is(typeof(int)));
            // After passing judgements ExpectedMessage is not "null".
            Assert.AreNotEqual("null", aJudge.FailedInfo.ExpectedMessage);
        }

        [Test]
        public void ThatBool_JudgesAtOnce_AndAFalseExpressionThrows()
        {
            // A bool is judged at once: true returns, false throws with the name given.
            Expects.That(1 < 2, "aCondition");

            Failure.Reports(() => Expects.That(2 < 1, "aCondition"),
                            "target   : aCondition", "expected : True", "actual   : False");
        }
    }
}
