/*
 * Static entry point for writing expectations: each That overload takes a value, optionally with a
 * name, and hands both to one shared ConstraintProvider, returning the constraint interface that
 * matches the value's type for further checks. Overloads without a name pass string.Empty, so the
 * named and unnamed forms reach the same provider call. A second provider, reached through
 * ForArgument, serves checks on method arguments and is kept apart from the one used by That,
 * ThatList and ThatEnvironment. Both providers are built on first use and then reused for every
 * later call. Which overload runs is fixed at compile time by the static type of the argument, not
 * by its runtime type.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using TalvoTec.Constraints;
using TalvoTec.Constraints.Nullifiers;
using TalvoTec.Core;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Framework
{
    public static class Expects
    {
        #region Class-level fields

        /// <summary>
        /// Provider behind That, ThatList and ThatEnvironment; stays null until the Provider
        /// property first reads it.
        /// </summary>
        private static ConstraintProvider _constraintProvider;
        /// <summary>
        /// Provider behind ForArgument; kept separate from _constraintProvider so argument checks
        /// use the provider built for argument constraints.
        /// </summary>
        private static ConstraintProvider _argumentConstraintProvider;

        #endregion

        #region Public Class-level properties

        /// <summary>
        /// Used by code to check its own parameters, as ColorJudge.Is(string) does with
        /// IsNotEmptyByTrimmed before converting a color name.
        /// </summary>
        public static ConstraintProvider ForArgument
        {
            get
            {
                // Built lazily on first access; every later access returns the same instance from
                // the field.
                if (_argumentConstraintProvider == null)
                {
                    _argumentConstraintProvider = ConstraintProvider.CreateForArgumentConstraints();
                }

                return _argumentConstraintProvider;
            }
        }

        #endregion

        #region Private Class-level properties

        /// <summary>
        /// Private, so callers reach the environment provider only through the That family; created
        /// on first read and cached the same way as ForArgument.
        /// </summary>
        private static ConstraintProvider Provider
        {
            get
            {
                if (_constraintProvider == null)
                {
                    _constraintProvider = ConstraintProvider.CreateForEnvironmentConstraints();
                }

                return _constraintProvider;
            }
        }

        #endregion

        #region Public Class-level methods

        /// <summary>
        /// Fallback for any value whose static type matches no narrower overload: a string held in
        /// an object variable lands here, not in the string overload, because overloads are chosen
        /// at compile time.
        /// </summary>
        public static IObjectConstraint That(object aTargetObject)
        {
            return Provider.That(aTargetObject, string.Empty);
        }

        /// <summary>
        /// The name is marked NonNullable; the unnamed overloads supply string.Empty rather than
        /// null.
        /// </summary>
        public static IObjectConstraint That(object aTargetObject, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetObject, aTargetName);
        }

        /// <summary>
        /// Returns nothing, so a boolean expectation cannot be chained; the outcome rests entirely
        /// with the provider call.
        /// </summary>
        public static void That(bool aTargetExpression)
        {
            Provider.That(aTargetExpression, string.Empty);
        }

        public static void That(bool aTargetExpression, [NonNullable] string aTargetName)
        {
            Provider.That(aTargetExpression, aTargetName);
        }

        /// <summary>
        /// Forwards to the named char overload rather than to Provider directly; the result is the
        /// same provider call with an empty name.
        /// </summary>
        public static ICharConstraint That(char aTargetChar)
        {
            return That(aTargetChar, string.Empty);
        }

        public static ICharConstraint That(char aTargetChar, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetChar, aTargetName);
        }

        /// <summary>
        /// A bare null literal does not compile against That, since string, Array, IList, Type and
        /// the other reference-type overloads are equally good matches; cast it to the intended
        /// type first.
        /// </summary>
        public static IStringConstraint That(string aTargetString)
        {
            return Provider.That(aTargetString, string.Empty);
        }

        public static IStringConstraint That(string aTargetString, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetString, aTargetName);
        }

        /// <summary>
        /// Each integral and floating-point type from byte to decimal has its own pair of
        /// overloads, all returning INumberConstraint, so a byte variable binds here and does not
        /// widen into the int overload.
        /// </summary>
        public static INumberConstraint That(byte aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(byte aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(sbyte aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(sbyte aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(short aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(short aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        /// <summary>
        /// An integer literal such as 5 picks this overload; a char literal such as 'a' picks the
        /// char overload instead.
        /// </summary>
        public static INumberConstraint That(int aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(int aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(long aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(long aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(ushort aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(ushort aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(uint aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(uint aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(ulong aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(ulong aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(float aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(float aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(double aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(double aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        public static INumberConstraint That(decimal aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }

        public static INumberConstraint That(decimal aTargetNumber, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        /// <summary>
        /// DateTime values get their own constraint type rather than INumberConstraint; this
        /// unnamed form delegates to the named one.
        /// </summary>
        public static IDateTimeConstraint That(DateTime aTargetDateTime)
        {
            return That(aTargetDateTime, string.Empty);
        }

        public static IDateTimeConstraint That(DateTime aTargetDateTime, string aTargetName)
        {
            return Provider.That(aTargetDateTime, aTargetName);
        }

        /// <summary>
        /// An int[] argument picks this overload over That(IList), since Array converts to IList
        /// and is therefore the better match.
        /// </summary>
        public static IArrayConstraint That(Array aTargetArray)
        {
            return Provider.That(aTargetArray, string.Empty);
        }

        public static IArrayConstraint That(Array aTargetArray, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetArray, aTargetName);
        }

        /// <summary>
        /// Reached by arrays only when their static type is IList; ThatList below accepts a value
        /// typed as object.
        /// </summary>
        public static IListConstraint That(IList aTargetList)
        {
            return Provider.That(aTargetList, string.Empty);
        }

        public static IListConstraint That(IList aTargetList, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetList, aTargetName);
        }

        /// <summary>
        /// Size and SizeF share ISizeConstraint, as the point and rectangle pairs below share their
        /// interfaces, so integer and float geometry is checked through one set of members.
        /// </summary>
        public static ISizeConstraint That(Size aTargetSize)
        {
            return Provider.That(aTargetSize, string.Empty);
        }

        public static ISizeConstraint That(Size aTargetSize, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetSize, aTargetName);
        }

        public static ISizeConstraint That(SizeF aTargetSize)
        {
            return Provider.That(aTargetSize, string.Empty);
        }

        public static ISizeConstraint That(SizeF aTargetSize, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetSize, aTargetName);
        }

        public static IPointConstraint That(Point aTargetPoint)
        {
            return Provider.That(aTargetPoint, string.Empty);
        }

        public static IPointConstraint That(Point aTargetPoint, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetPoint, aTargetName);
        }

        public static IPointConstraint That(PointF aTargetPoint)
        {
            return Provider.That(aTargetPoint, string.Empty);
        }

        public static IPointConstraint That(PointF aTargetPoint, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetPoint, aTargetName);
        }

        public static IRectangleConstraint That(Rectangle aTargetRectangle)
        {
            return Provider.That(aTargetRectangle, string.Empty);
        }

        public static IRectangleConstraint That(Rectangle aTargetRectangle, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetRectangle, aTargetName);
        }

        public static IRectangleConstraint That(RectangleF aTargetRectangleF)
        {
            return Provider.That(aTargetRectangleF, string.Empty);
        }

        public static IRectangleConstraint That(RectangleF aTargetRectangleF, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetRectangleF, aTargetName);
        }

        /// <summary>
        /// Type, FileSystemInfo and MemberInfo are reference types; which constraint a null value
        /// gets depends on the static type the caller gives it.
        /// </summary>
        public static ITypeConstraint That(Type aTargetType)
        {
            return Provider.That(aTargetType, string.Empty);
        }

        public static ITypeConstraint That(Type aTargetType, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetType, aTargetName);
        }

        public static IFileSystemInfoConstraint That(FileSystemInfo aTargetFileSystemInfo)
        {
            return Provider.That(aTargetFileSystemInfo, string.Empty);
        }

        public static IFileSystemInfoConstraint That(FileSystemInfo aTargetFileSystemInfo, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetFileSystemInfo, aTargetName);
        }

        /// <summary>
        /// The unnamed Color and Bitmap forms delegate to their named overloads rather than calling
        /// Provider directly.
        /// </summary>
        public static IColorConstraint That(Color aTargetColor)
        {
            return That(aTargetColor, string.Empty);
        }

        public static IColorConstraint That(Color aTargetColor, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetColor, aTargetName);
        }
        public static IBitmapConstraint That(Bitmap aTargetBitmap)
        {
            return That(aTargetBitmap, string.Empty);
        }

        public static IBitmapConstraint That(Bitmap aTargetBitmap, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetBitmap, aTargetName);
        }

        /// <summary>
        /// A Type argument binds to That(Type), not here, because Type derives from MemberInfo and
        /// is the more specific match.
        /// </summary>
        public static IMemberInfoConstraint That(MemberInfo aTargetInfo)
        {
            return Provider.That(aTargetInfo, string.Empty);
        }

        public static IMemberInfoConstraint That(MemberInfo aTargetInfo, string aTargetName)
        {
            return Provider.That(aTargetInfo, aTargetName);
        }

        /// <summary>
        /// Takes a value typed as object so a list held in an untyped variable can still get
        /// IListConstraint; what happens when it is not a list is up to ThatList on the provider.
        /// </summary>
        public static IListConstraint ThatList(object aTargetListObject)
        {
            return Provider.ThatList(aTargetListObject, string.Empty);
        }

        public static IListConstraint ThatList(object aTargetListObject, [NonNullable] string aTargetName)
        {
            return Provider.ThatList(aTargetListObject, aTargetName);
        }

        /// <summary>
        /// Takes no target; returns the environment constraint from the same provider as That.
        /// </summary>
        public static IEnvironmentInfoConstraint ThatEnvironment()
        {
            return Provider.ThatEnvironment();
        }

        #endregion
    }
}
