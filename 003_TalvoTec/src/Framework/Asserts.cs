/*
 * Serves as the static entry point for assertions: each That overload forwards its target and a
 * display name (string.Empty when none is given) to a lazily created ConstraintProvider. It
 * returns the constraint that provider builds, on which the caller makes the actual checks.
 * ForArgument exposes a second provider made by a different factory, and ThatList and
 * ThatEnvironment reach further provider entry points. Fail(string) throws an
 * AssertionProhibitedCodeAreaException carrying the indented message, but only in builds where
 * DEBUG is defined at the call site.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using TalvoTec.Constraints;
using TalvoTec.Core;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace TalvoTec.Framework
{
    /// <summary>
    /// アサートを実行する 静的クラスです。
    /// </summary>
    public static class Asserts
    {
        /// <summary>
        /// Argumentのチェック用
        /// </summary>
        public static Constraints.ConstraintProvider ForArgument
        {
            get
            {
                // Created on first read and then reused, so every caller shares one
                // argument-checking provider for the life of the program.
                if (_argumentConstraintProvider == null)
                {
                    _argumentConstraintProvider = ConstraintProvider.CreateForArgumentsAssertionConstraints();
                }
                return _argumentConstraintProvider;
            }
        }

        /// <summary>
        /// 現在アサートに使用されているコンストレイントプロバイダー
        /// </summary>
        private static ConstraintProvider Provider
        {
            get
            {
                // Uses the same lazy pattern as ForArgument, but through
                // CreateForAssertionConstraints and into a separate field, so the two providers
                // never replace each other.
                if (_constraintProvider == null)
                {
                    _constraintProvider = ConstraintProvider.CreateForAssertionConstraints();
                }
                return _constraintProvider;
            }
        }

        /// <summary>
        /// 静的クラスコンストラクタ
        /// </summary>
        static Asserts()
        {
        }

        /// <summary>
        /// 処理に失敗させる
        /// </summary>
        [Conditional("DEBUG")]
        public static void Fail()
        {

        }

        /// <summary>
        /// 処理に失敗させます。
        /// </summary>
        [Conditional("DEBUG")]
        public static void Fail(string aMessage)
        {
            // The message is checked through Expects.ForArgument before anything is built from it.
            Expects.ForArgument.That(aMessage, "aMessage").InstanceIsCreated();

            // Because of Conditional("DEBUG"), callers compiled without DEBUG drop the call
            // entirely, argument evaluation included, so nothing here runs and no exception is
            // thrown.
            var textBuilder = new StringBuilder();
            textBuilder.AppendLine();
            textBuilder.AppendLine();
            // ToIndented is given 4 and true, and the message ends up between two blank lines
            // above and one below.
            textBuilder.AppendLine(StringUtility.ToIndented(aMessage, 4, true));
            textBuilder.AppendLine();

            // Throws every time it is reached, so code after a Fail(string) call runs only in
            // builds where the call was compiled out.
            throw new AssertionProhibitedCodeAreaException(textBuilder.ToString());

        }

        #region That系

        /// <summary>
        /// 指定のオブジェクトに対してアサートすることを期待する。
        /// </summary>
        public static IObjectConstraint That(object aTargetObject)
        {
            // Takes any object that no more specific overload matches at compile time, so a string
            // passed as object lands here and gets an IObjectConstraint, not an IStringConstraint.
            return Provider.That(aTargetObject, string.Empty);
        }

        /// <summary>
        /// 指定のオブジェクトに対してアサートすることを期待する。
        /// </summary>
        /// <param name="aTargetName">期待値と対象名称を含めた表示を行う"</param>
        public static IObjectConstraint That(object aTargetObject, [NonNullable]string aTargetName)
        {
            // In this named form, the provider receives aTargetName as given, where the
            // one-argument form sends string.Empty.
            return Provider.That(aTargetObject, aTargetName);
        }

        /// <summary>
        /// 指定の式の判定可能状態でアサートすることを期待する。
        /// </summary>
        public static void That(bool aTargetExpression)
        {
            // Returns nothing, so the provider's handling of the bool is the whole assertion and
            // there is no constraint to chain on.
            Provider.That(aTargetExpression, string.Empty);
        }

        /// <summary>
        /// 指定の式の判定可能状態でアサートすることを期待する。
        /// </summary>
        /// <param name="aTargetName">期待値と対象名称を含めた表示を行う"</param>
        public static void That(bool aTargetExpression, [NonNullable]string aTargetName)
        {
            Provider.That(aTargetExpression, aTargetName);
        }

        /// <summary>
        /// 指定の文字型でアサートすることを期待する。
        /// </summary>
        public static ICharConstraint That(char aTargetChar)
		{
			// Goes through the two-argument overload rather than straight to the provider, with
			// the same end result as the other one-argument forms.
			return That(aTargetChar, string.Empty);
		}
		/// <summary>
		/// 指定の文字型でアサートすることを期待する。
		/// </summary>
		/// <param name="aTargetName">期待値と対象名称を含めた表示を行う"</param>
		public static ICharConstraint That(char aTargetChar, [NonNullable]string aTargetName)
		{
         // Because char has its own overload, a char argument does not convert to one of the
         // numeric overloads.
         return Provider.That(aTargetChar, aTargetName);
		}

        /// <summary>
        /// 指定のstringでアサートすることを期待する。
        /// </summary>
        public static IStringConstraint That(string aTargetString)
        {
            return Provider.That(aTargetString, string.Empty);
        }
        /// <summary>
        /// 指定のstringでアサートすることを期待する。
        /// </summary>
        /// <param name="aTargetName">期待値と対象名称を含めた表示を行う"</param>
        public static IStringConstraint That(string aTargetString, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetString, aTargetName);
        }

        /// <summary>
        /// 指定のbyteでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(byte aTargetNumber)
        {
            // Every numeric type from byte to decimal has its own pair, all returning
            // INumberConstraint, so the value reaches the provider without widening. That((byte)5)
            // keeps byte, while a plain literal 5 picks the int overload.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のbyteでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(byte aTargetNumber, [NonNullable]string aTargetName)
        {
            // Like each named overload, this forwards aTargetName unchanged; how the name is
            // displayed is up to the constraint the provider builds.
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        /// 指定のsbyteでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(sbyte aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のsbyteでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(sbyte aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        /// <summary>
        /// 指定のshortでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(short aTargetNumber)
        {
            // A short variable selects this overload; without it, C# would pick the int overload
            // by implicit widening.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のshortでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(short aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        /// 指定のintでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(int aTargetNumber)
        {
            // Integer literals such as 42 resolve here, since int is the default type of an
            // integer literal that fits.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のintでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(int aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        /// <summary>
        /// 指定のlongでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(long aTargetNumber)
        {
            // An integer literal too big for int and uint, such as 5000000000, is typed long and
            // resolves here; a suffix such as 5L does the same for small values.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のlongでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(long aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        ///指定のushortでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(ushort aTargetNumber)
        {
            // ushort, uint and ulong each get their own pair, so unsigned values are not converted
            // to a signed type on the way in.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        ///指定のushortでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(ushort aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        ///指定のuintでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(uint aTargetNumber)
        {
            // C# types the literal 3000000000 as uint, so it lands here rather than at long.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        ///指定のuintでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(uint aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        ///指定のulongでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(ulong aTargetNumber)
        {
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のulongでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(ulong aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        /// <summary>
        /// 指定のfloatでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(float aTargetNumber)
        {
            // A literal such as 1.5f is float and comes here, while 1.5 without a suffix is double
            // and goes to the double overload.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のfloatで
        /// </summary>
        public static INumberConstraint That(float aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        /// 指定のdoubleでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(double aTargetNumber)
        {
            // Decimal literals without a suffix, such as 0.1, are double and land here.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のdoubleでアサートすることを期待する。
        /// </summary>
        public static INumberConstraint That(double aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }
        /// <summary>
        /// 指定のdecimalでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(decimal aTargetNumber)
        {
            // Needs an m suffix, as in 1.5m, because decimal has no implicit conversion from
            // double, so a double never reaches this overload.
            return Provider.That(aTargetNumber, string.Empty);
        }
        /// <summary>
        /// 指定のdecimalでアサートすることを期待する。 
        /// </summary>
        public static INumberConstraint That(decimal aTargetNumber, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetNumber, aTargetName);
        }

        /// <summary>
        /// 指定のDateTimeでアサートすることを期待する。 
        /// </summary>
        public static IDateTimeConstraint That(DateTime aTargetDateTime)
        {
            return That(aTargetDateTime, string.Empty);
        }
        /// <summary>
        /// 指定のDateTimeでアサートすることを期待する。 
        /// </summary>
        public static IDateTimeConstraint That(DateTime aTargetDateTime, string aTargetName)
        {
            return Provider.That(aTargetDateTime, aTargetName);
        }

        /// <summary>
        /// 指定のArrayでアサートすることを期待する。 
        /// </summary>
        public static IArrayConstraint That(Array aTargetArray)
        {
            // Any array matches Array whatever its element type or rank, so int[] and string[,]
            // both resolve here; Array implements IList, so this overload wins over That(IList).
            return Provider.That(aTargetArray, string.Empty);
        }
        /// <summary>
        /// 指定のArrayでアサートすることを期待する。
        /// </summary>
        public static IArrayConstraint That(Array aTargetArray, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetArray, aTargetName);
        }

        /// <summary>
        /// 指定のListでアサートすることを期待する。 
        /// </summary>
        public static IListConstraint That(IList aTargetList)
        {
            // IList values that are not arrays, such as an ArrayList or a List<T>, resolve here,
            // while other sequences need ThatList.
            return Provider.That(aTargetList, string.Empty);
        }
        /// <summary>
        /// 指定のListでアサートすることを期待する。 
        /// </summary>
        public static IListConstraint That(IList aTargetList, [NonNullable]string aTargetName)
        {
            // The named form differs only in passing aTargetName, and the same holds for every
            // named and unnamed pair in this region.
            return Provider.That(aTargetList, aTargetName);
        }
        /// <summary>
        /// 指定のSizeでアサートすることを期待する。 
        /// </summary>
        public static ISizeConstraint That(Size aTargetSize)
        {
            // Size and SizeF both return ISizeConstraint, and Point and PointF both return
            // IPointConstraint, so integer and float geometry share one constraint interface.
            return Provider.That(aTargetSize, string.Empty);
        }
        /// <summary>
        /// 指定のSizeでアサートすることを期待する。 
        /// </summary>
        public static ISizeConstraint That(Size aTargetSize, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetSize, aTargetName);
        }
        /// <summary>
        /// 指定のSizeFでアサートすることを期待する。 
        /// </summary>
        public static ISizeConstraint That(SizeF aTargetSize)
        {
            return Provider.That(aTargetSize, string.Empty);
        }
        /// <summary>
        /// 指定のSizeFでアサートすることを期待する。 
        /// </summary>
        public static ISizeConstraint That(SizeF aTargetSize, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetSize, aTargetName);
        }
        /// <summary>
        /// 指定のPointでアサートすることを期待する。 
        /// </summary>
        public static IPointConstraint That(Point aTargetPoint)
        {
            return Provider.That(aTargetPoint, string.Empty);
        }
        /// <summary>
        /// 指定のPointでアサートすることを期待する。 
        /// </summary>
        public static IPointConstraint That(Point aTargetPoint, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetPoint, aTargetName);
        }
        /// <summary>
        /// 指定のPointFでアサートすることを期待する。 
        /// </summary>
        public static IPointConstraint That(PointF aTargetPoint)
        {
            return Provider.That(aTargetPoint, string.Empty);
        }
        /// <summary>
        /// 指定のPointFでアサートすることを期待する。 
        /// </summary>
        public static IPointConstraint That(PointF aTargetPoint, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetPoint, aTargetName);
        }

        /// <summary>
        /// 指定のRectangleでアサートすることを期待する。 
        /// </summary>
        public static IRectangleConstraint That(Rectangle aTargetRectangle)
        {
            // Rectangle and RectangleF likewise share IRectangleConstraint.
            return Provider.That(aTargetRectangle, string.Empty);
        }
        /// <summary>
        /// 指定のRectangleでアサートすることを期待する。 
        /// </summary>
        public static IRectangleConstraint That(Rectangle aTargetRectangle, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetRectangle, aTargetName);
        }
        /// <summary>
        /// 指定のRectangleFでアサートすることを期待する。 
        /// </summary>
        public static IRectangleConstraint That(RectangleF aTargetRectangleF)
        {
            return Provider.That(aTargetRectangleF, string.Empty);
        }
        /// <summary>
        /// 指定のRectangleFでアサートすることを期待する。 
        /// </summary>
        public static IRectangleConstraint That(RectangleF aTargetRectangleF, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetRectangleF, aTargetName);
        }
        /// <summary>
        /// 指定のTypeでアサートすることを期待する。 
        /// </summary>
        public static ITypeConstraint That(Type aTargetType)
        {
            // A Type argument resolves here and yields type checks on it; a Type passed as object
            // would go to That(object) instead.
            return Provider.That(aTargetType, string.Empty);
        }
        /// <summary>
        /// 指定のTypeでアサートすることを期待する。 
        /// </summary>
        public static ITypeConstraint That(Type aTargetType, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetType, aTargetName);
        }
        /// <summary>
        /// IOで使用するファイルシステム情報かアサートすることを期待する。 
        /// </summary>
        public static IFileSystemInfoConstraint That(FileSystemInfo aTargetFileSystemInfo)
        {
            // FileInfo and DirectoryInfo both derive from FileSystemInfo, so either one resolves
            // here.
            return Provider.That(aTargetFileSystemInfo, string.Empty);
        }
        /// <summary>
        /// IOで使用するファイルシステム情報かアサートすることを期待する。 
        /// </summary>
        public static IFileSystemInfoConstraint That(FileSystemInfo aTargetFileSystemInfo, [NonNullable]string aTargetName)
        {
            return Provider.That(aTargetFileSystemInfo, aTargetName);
        }
        /// <summary>
        /// 指定のColorでアサートすることを期待する。
        /// </summary>
        public static IColorConstraint That(Color aTargetColor)
        {
            // Routed through the named overload, like the char, DateTime and Bitmap forms.
            return That(aTargetColor, string.Empty);
        }
        /// <summary>
        /// 指定のColorでアサートすることを期待する。
        /// </summary>
        public static IColorConstraint That(Color aTargetColor, [NonNullable]string aTargetName)
        {
            // Color is a struct, so no null target can reach here, unlike the reference-type
            // overloads.
            return Provider.That(aTargetColor, aTargetName);
        }
        /// <summary>
        /// 指定のBitmapでアサートすることを期待する。
        /// </summary>
        public static IBitmapConstraint That(Bitmap aTargetBitmap)
        {
            return That(aTargetBitmap, string.Empty);
        }
        /// <summary>
        /// 指定のBitmapでアサートすることを期待する。 
        /// </summary>
        public static IBitmapConstraint That(Bitmap aTargetBitmap, [NonNullable]string aTargetName)
        {
            // A Bitmap resolves here rather than to That(object), giving the bitmap-specific
            // constraint.
            return Provider.That(aTargetBitmap, aTargetName);
        }

		/// <summary>
		/// 指定の MemberInfo でアサートすることを期待する。
		/// </summary>
		public static IMemberInfoConstraint That(MemberInfo aTargetInfo)
		{
			// Type also derives from MemberInfo, but That(Type) is the closer match for a Type
			// argument, so only other reflected members land here.
			return Provider.That(aTargetInfo, string.Empty);
		}

		/// <summary>
		/// 指定の MemberInfo でアサートすることを期待する。
		/// </summary>
		public static IMemberInfoConstraint That(MemberInfo aTargetInfo, string aTargetName)
		{
			return Provider.That(aTargetInfo, aTargetName);
		}

        #endregion

        #region ThatList


        /// <summary>
        /// 指定のオブジェクトをリスト判定用の制約としてアサートすることを期待する。
        /// </summary>
        public static IListConstraint ThatList(object aTargetListObject)
        {
            // Takes object rather than IList, so a value the That overloads would treat as a plain
            // object can still be checked as a list; how it becomes one is left to the provider.
            return Provider.ThatList(aTargetListObject, string.Empty);
        }

        public static IListConstraint ThatList(object aTargetListObject, [NonNullable]string aTargetName)
        {
            return Provider.ThatList(aTargetListObject, aTargetName);
        }
        #endregion




        #region ThatEnvironment
        /// <summary>
        /// Environment を対象としたアサートを行う。
        /// </summary>
        public static IEnvironmentInfoConstraint ThatEnvironment()
        {
            // Takes no target argument, so the provider decides what environment the returned
            // constraint describes.
            return Provider.ThatEnvironment();
        }
        #endregion



        #region プライベート メンバ


        /// <summary>
        /// Null until Provider is first read, after which it holds the shared assertion provider.
        /// </summary>
        private static ConstraintProvider _constraintProvider;

        /// <summary>
        /// Null until ForArgument is first read, and kept apart from _constraintProvider.
        /// </summary>
        private static ConstraintProvider _argumentConstraintProvider;
        #endregion
    }
}
