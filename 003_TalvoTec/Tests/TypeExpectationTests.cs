/*
 * Tests Expects.That on types, reflected members and files, using the test assembly's own file as
 * one that exists and the same path plus a suffix as one that does not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using TalvoTec.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over Type, MemberInfo and FileSystemInfo.
    /// </summary>
    [TestFixture]
    public class TypeExpectationTests
    {
        [Test]
        public void ThatType_ChecksKindAndInheritance_AndReportsAFailure()
        {
            // Inheritance is checked upward: ArgumentException derives from Exception.
            Expects.That(typeof(ArgumentException), "aType").IsInheritedOrEqualTo(typeof(Exception));
            Expects.That(typeof(List<int>)).IsGenericType();
            Expects.That(typeof(decimal)).IsNumberType();
            Expects.That(typeof(DayOfWeek)).IsEnumType();
            // Passes because "x" is an instance of string.
            Expects.That(typeof(string)).IsTypeOf("x");

            Failure.Reports(() => Expects.That(typeof(int), "aType").IsInheritedOrEqualTo(typeof(string)),
                            "target   : aType", "expected : inherited or equal to System.String", "actual   : System.Int32");
        }

        [Test]
        public void ThatMemberInfo_ChecksTheName_AndReportsAFailure()
        {
            // Type.EmptyTypes selects the parameterless Trim among its overloads.
            var aMethod = typeof(string).GetMethod("Trim", Type.EmptyTypes);
            Expects.That(aMethod, "aMethod").Name.Is("Trim");

            Failure.Reports(() => Expects.That(aMethod, "aMethod").Name.Is("Split"),
                            "target   : aMethod.Name", "expected : Split", "actual   : Trim");
        }

        [Test]
        public void ThatFileSystemInfo_ChecksExistenceAndNames_AndReportsAMissingFile()
        {
            var anAssemblyFile = new FileInfo(typeof(TypeExpectationTests).Assembly.Location);
            var aMissingFile = new FileInfo(anAssemblyFile.FullName + ".missing");
            Expects.That(anAssemblyFile, "aFile").Exists();
            // Extension is given without the leading dot.
            Expects.That(anAssemblyFile).Extension.Is("dll");
            // This relies on the test assembly's file name.
            Expects.That(anAssemblyFile).Name.Is("TalvoTec.Tests.dll");
            Expects.That(anAssemblyFile.Directory).Exists();
            Expects.That(aMissingFile).NotExists();

            // The actual line of the report is the full path of the missing file.
            Failure.Reports(() => Expects.That(aMissingFile, "aFile").Exists(),
                            "target   : aFile", "expected : exists", "actual   : " + aMissingFile.FullName);
            // Under ForArgument a failed sub-check throws ArgumentException with the target name
            // as ParamName.
            Assert.AreEqual("aFile", Assert.Throws<ArgumentException>(
                () => Expects.ForArgument.That(anAssemblyFile, "aFile").Name.Is("other.dll")).ParamName);
        }
    }
}
