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
    /// <summary>
    /// Static entry point. Each overload picks the constraint type for its argument, and the
    /// overloads without a name pass string.Empty as the target name.
    /// </summary>
    public static class Expects
    {
        #region Class-level fields

        /// <summary>
        /// Both providers are created lazily on first use without locking. Concurrent first calls
        /// may each build an instance, and the last write wins.
        /// </summary>
        private static ConstraintProvider _constraintProvider;
        private static ConstraintProvider _argumentConstraintProvider;

        #endregion

        #region Public Class-level properties

        /// <summary>
        /// Argument checks use a provider separate from the general one, so argument failures can
        /// be handled differently from ordinary expectations.
        /// </summary>
        public static ConstraintProvider ForArgument
        {
            get
            {
                // Created on first access and reused for every later call.
                if (_argumentConstraintProvider == null)
                {
                    _argumentConstraintProvider = ConstraintProvider.CreateForArgumentConstraints();
                }

                return _argumentConstraintProvider;
            }
        }

        #endregion

        #region Private Class-level properties

        private static ConstraintProvider Provider
        {
            get
            {
                if (_constraintProvider == null)
                {
                    // Built once and shared by every That overload below.
                    _constraintProvider = ConstraintProvider.CreateForEnvironmentConstraints();
                }

                return _constraintProvider;
            }
        }

        #endregion

        #region Public Class-level methods

        public static IObjectConstraint That(object aTargetObject)
        {
            return Provider.That(aTargetObject, string.Empty);
        }

        public static IObjectConstraint That(object aTargetObject, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetObject, aTargetName);
        }

        public static void That(bool aTargetExpression)
        {
            Provider.That(aTargetExpression, string.Empty);
        }

        public static void That(bool aTargetExpression, [NonNullable] string aTargetName)
        {
            Provider.That(aTargetExpression, aTargetName);
        }

        public static ICharConstraint That(char aTargetChar)
        {
            // Goes through the named overload rather than the provider directly. The effect is the
            // same as calling the provider with string.Empty.
            return That(aTargetChar, string.Empty);
        }

        public static ICharConstraint That(char aTargetChar, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetChar, aTargetName);
        }

        public static IStringConstraint That(string aTargetString)
        {
            return Provider.That(aTargetString, string.Empty);
        }

        public static IStringConstraint That(string aTargetString, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetString, aTargetName);
        }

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

        public static IDateTimeConstraint That(DateTime aTargetDateTime)
        {
            return That(aTargetDateTime, string.Empty);
        }

        /// <summary>
        /// Unlike the other named overloads, this name parameter is not marked NonNullable.
        /// </summary>
        public static IDateTimeConstraint That(DateTime aTargetDateTime, string aTargetName)
        {
            return Provider.That(aTargetDateTime, aTargetName);
        }

        public static IArrayConstraint That(Array aTargetArray)
        {
            return Provider.That(aTargetArray, string.Empty);
        }

        public static IArrayConstraint That(Array aTargetArray, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetArray, aTargetName);
        }

        public static IListConstraint That(IList aTargetList)
        {
            return Provider.That(aTargetList, string.Empty);
        }

        public static IListConstraint That(IList aTargetList, [NonNullable] string aTargetName)
        {
            return Provider.That(aTargetList, aTargetName);
        }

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

        public static IMemberInfoConstraint That(MemberInfo aTargetInfo)
        {
            return Provider.That(aTargetInfo, string.Empty);
        }

        public static IMemberInfoConstraint That(MemberInfo aTargetInfo, string aTargetName)
        {
            return Provider.That(aTargetInfo, aTargetName);
        }

        /// <summary>
        /// Takes an object rather than IList so that values not statically typed as lists can still
        /// be checked as lists.
        /// </summary>
        public static IListConstraint ThatList(object aTargetListObject)
        {
            return Provider.ThatList(aTargetListObject, string.Empty);
        }

        public static IListConstraint ThatList(object aTargetListObject, [NonNullable] string aTargetName)
        {
            return Provider.ThatList(aTargetListObject, aTargetName);
        }

        public static IEnvironmentInfoConstraint ThatEnvironment()
        {
            return Provider.ThatEnvironment();
        }

        #endregion
    }
}

namespace TalvoTec.Constraints.Nullifiers
{
    public class NullSizeConstraint : ISizeConstraint
    {
        #region Class-level fields

        /// <summary>
        /// A single shared instance. The private constructor means this is the only way to obtain
        /// one.
        /// </summary>
        [NonNullable]
        internal static readonly ISizeConstraint Instance = new NullSizeConstraint();

        #endregion

        #region Constructors

        private NullSizeConstraint()
        {
        }

        #endregion

        #region Public Instance methods of ISizeConstraint interface

        public void Is(int anExpectedWidth, int anExpectedHeight)
        {
        }

        public void Is(float anExpectedWidth, float anExpectedHeight)
        {
        }

        public void Is(Size anExpectedSize)
        {
        }

        public void Is(SizeF anExpectedSizeF)
        {
        }

        public void IsNot(int aWidth, int aHeight)
        {
        }

        public void IsNot(float aWidth, float aHeight)
        {
        }

        public void IsNot(Size aProhibitedSize)
        {
        }

        public void IsNot(SizeF aProhibitedSize)
        {
        }

        #endregion

        #region Public Instance properties of ISizeConstraint interface

        public INumberConstraint Width
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberCollectionConstraint WidthAndHeight
        {
            get { return NullNumberCollectionConstraint.Instance; }
        }

        public IRectangleConstraint Bounds
        {
            get { return NullRectangleConstraint.Instance; }
        }

        public INumberConstraint Area
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint Height
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void WidthAndHeightIsGreaterThanMinus()
        {
        }

        public void WidthAndHeightIsGreaterThanZero()
        {
        }

        public void ChangeTarget(Size aTargetSize, string aTargetName)
        {
        }

        public void ChangeTarget(SizeF aTargetSize, string aTargetName)
        {
        }

        public ITypeConstraint Type
        {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void Is(object anExpectedObject)
        {
        }

        public void IsNot(object aProhibitedObject)
        {
        }

        public void IsNull()
        {
        }

        public void IsNotNull()
        {
        }

        public void IsCreated()
        {
        }

        public void InstanceIsCreated()
        {
        }

        public void ReferenceIs(object anExpectedObject)
        {
        }

        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        /// <summary>
        /// Subscriptions are dropped, so handlers added here are never called and removing one is
        /// harmless.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        public IStringConstraint Strings
        {
            get { return NullStringConstraint.Instance; }
        }

        #endregion
    }

    public class NullNumberConstraint : INumberConstraint
    {
        #region Class-level fields

        [NonNullable]
        internal static readonly INumberConstraint Instance = new NullNumberConstraint();

        #endregion

        #region Constructors

        private NullNumberConstraint()
        {
        }

        #endregion

        #region Public Instance methods of INumberConstraint interface

        public void IsInteger()
        {
        }

        public void IsNotInteger()
        {
        }

        public void IsNegative()
        {
        }

        public void IsNotNegative()
        {
        }

        public void IsPositive()
        {
        }

        public void IsNotPositive()
        {
        }

        public void Is(byte anExpectedNumber)
        {
        }

        public void Is(sbyte anExpectedNumber)
        {
        }

        public void Is(short anExpectedNumber)
        {
        }

        public void Is(int anExpectedNumber)
        {
        }

        public void Is(long anExpectedNumber)
        {
        }

        public void Is(ushort anExpectedNumber)
        {
        }

        public void Is(uint anExpectedNumber)
        {
        }

        public void Is(ulong anExpectedNumber)
        {
        }

        public void Is(float anExpectedNumber)
        {
        }

        public void Is(double anExpectedNumber)
        {
        }

        public void Is(decimal anExpectedNumber)
        {
        }

        public void IsZero()
        {
        }

        public void IsOne()
        {
        }

        public void IsTwo()
        {
        }

        public void IsThree()
        {
        }

        public void IsEven()
        {
        }

        public void IsOdd()
        {
        }

        public void IsNot(byte anExpectedNumber)
        {
        }

        public void IsNot(sbyte anExpectedNumber)
        {
        }

        public void IsNot(short anExpectedNumber)
        {
        }

        public void IsNot(int anExpectedNumber)
        {
        }

        public void IsNot(long anExpectedNumber)
        {
        }

        public void IsNot(ushort anExpectedNumber)
        {
        }

        public void IsNot(uint anExpectedNumber)
        {
        }

        public void IsNot(ulong anExpectedNumber)
        {
        }

        public void IsNot(float anExpectedNumber)
        {
        }

        public void IsNot(double anExpectedNumber)
        {
        }

        public void IsNot(decimal anExpectedNumber)
        {
        }

        public void IsNotZero()
        {
        }

        public void IsNotOne()
        {
        }

        public void IsNotTwo()
        {
        }

        public void IsNotThree()
        {
        }

        public void IsNotEven()
        {
        }

        public void IsNotOdd()
        {
        }

        public void IsGreaterThan(byte aNumber)
        {
        }

        public void IsGreaterThan(sbyte aNumber)
        {
        }

        public void IsGreaterThan(short aNumber)
        {
        }

        public void IsGreaterThan(int aNumber)
        {
        }

        public void IsGreaterThan(long aNumber)
        {
        }

        public void IsGreaterThan(ushort aNumber)
        {
        }

        public void IsGreaterThan(uint aNumber)
        {
        }

        public void IsGreaterThan(ulong aNumber)
        {
        }

        public void IsGreaterThan(float aNumber)
        {
        }

        public void IsGreaterThan(double aNumber)
        {
        }

        public void IsGreaterThan(decimal aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(byte aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(sbyte aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(short aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(int aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(long aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(ushort aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(uint aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(ulong aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(float aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(double aNumber)
        {
        }

        public void IsGreaterThanOrEqualTo(decimal aNumber)
        {
        }

        public void IsGreaterThanOrEqualToZero()
        {
        }

        public void IsLessThan(byte aNumber)
        {
        }

        public void IsLessThan(sbyte aNumber)
        {
        }

        public void IsLessThan(short aNumber)
        {
        }

        public void IsLessThan(int aNumber)
        {
        }

        public void IsLessThan(long aNumber)
        {
        }

        public void IsLessThan(ushort aNumber)
        {
        }

        public void IsLessThan(uint aNumber)
        {
        }

        public void IsLessThan(ulong aNumber)
        {
        }

        public void IsLessThan(float aNumber)
        {
        }

        public void IsLessThan(double aNumber)
        {
        }

        public void IsLessThan(decimal aNumber)
        {
        }

        public void IsLessThanOrEqualTo(byte aNumber)
        {
        }

        public void IsLessThanOrEqualTo(sbyte aNumber)
        {
        }

        public void IsLessThanOrEqualTo(short aNumber)
        {
        }

        public void IsLessThanOrEqualTo(int aNumber)
        {
        }

        public void IsLessThanOrEqualTo(long aNumber)
        {
        }

        public void IsLessThanOrEqualTo(ushort aNumber)
        {
        }

        public void IsLessThanOrEqualTo(uint aNumber)
        {
        }

        public void IsLessThanOrEqualTo(ulong aNumber)
        {
        }

        public void IsLessThanOrEqualTo(float aNumber)
        {
        }

        public void IsLessThanOrEqualTo(double aNumber)
        {
        }

        public void IsLessThanOrEqualTo(decimal aNumber)
        {
        }

        public void IsGreaterThanMinus()
        {
        }

        public void IsGreaterThanZero()
        {
        }

        public void IsInThe(byte aStartNumber, byte anEndNumber)
        {
        }

        public void IsInThe(sbyte aStartNumber, sbyte anEndNumber)
        {
        }

        public void IsInThe(int aStartNumber, int anEndNumber)
        {
        }

        public void IsInThe(long aStartNumber, long anEndNumber)
        {
        }

        public void IsInThe(ushort aStartNumber, ushort anEndNumber)
        {
        }

        public void IsInThe(uint aStartNumber, uint anEndNumber)
        {
        }

        public void IsInThe(ulong aStartNumber, ulong anEndNumber)
        {
        }

        public void IsInThe(float aStartNumber, float anEndNumber)
        {
        }

        public void IsInThe(short aStartNumber, short anEndNumber)
        {
        }

        public void IsInThe(double aStartNumber, double anEndNumber)
        {
        }

        public void IsInThe(decimal aStartNumber, decimal anEndNumber)
        {
        }

        public void IsNotInThe(byte aStartNumber, byte anEndNumber)
        {
        }

        public void IsNotInThe(sbyte aStartNumber, sbyte anEndNumber)
        {
        }

        public void IsNotInThe(int aStartNumber, int anEndNumber)
        {
        }

        public void IsNotInThe(long aStartNumber, long anEndNumber)
        {
        }

        public void IsNotInThe(ushort aStartNumber, ushort anEndNumber)
        {
        }

        public void IsNotInThe(uint aStartNumber, uint anEndNumber)
        {
        }

        public void IsNotInThe(ulong aStartNumber, ulong anEndNumber)
        {
        }

        public void IsNotInThe(float aStartNumber, float anEndNumber)
        {
        }

        public void IsNotInThe(short aStartNumber, short anEndNumber)
        {
        }

        public void IsNotInThe(double aStartNumber, double anEndNumber)
        {
        }

        public void IsNotInThe(decimal aStartNumber, decimal anEndNumber)
        {
        }

        public void ChangeTarget(short aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(int aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(long aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(float aTargetNumber, string aTargetName)
        {
        }

        public void ChangeTarget(double aTargetNumber, string aTargetName)
        {
        }

        public ITypeConstraint Type
        {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            get { return Instance; }
        }

        public void Is(object anExpectedObject)
        {
        }

        public void IsNot(object aProhibitedObject)
        {
        }

        public void IsNull()
        {
        }

        public void IsNotNull()
        {
        }

        public void IsCreated()
        {
        }

        public void InstanceIsCreated()
        {
        }

        public void ReferenceIs(object anExpectedObject)
        {
        }

        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        public IStringConstraint Strings
        {
            get { return NullStringConstraint.Instance; }
        }

        #endregion
    }
}

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Each check method asks the CharJudge and raises Failed only on a false result. Nothing is
    /// thrown, so callers see failures only through the event.
    /// </summary>
    public class CharConstraint : ObjectConstraint, ICharConstraint
    {
        #region Instance fields

        private readonly CharJudge _charJudge;

        #endregion

        #region Constructors

        public CharConstraint(char aTargetChar, string aTargetName)
            : this(new CharJudge(aTargetChar, aTargetName))
        {
        }

        /// <summary>
        /// The same judge goes to the base class and is also kept typed here, so object-level and
        /// character-level checks act on one target and one failure path.
        /// </summary>
        internal CharConstraint(CharJudge aJudge) : base(aJudge)
        {
            _charJudge = aJudge;
        }

        #endregion

        #region Properties

        public INumberConstraint ByteCount
        {
            get
            {
                // A new constraint is created on every read. BindFailedEvent is what routes its
                // failures to this constraint's Failed subscribers, so a constraint built without
                // it would fail silently.
                var numberConstraint = new NumberConstraint(this.CharJudge.ByteCount);
                this.BindFailedEvent(numberConstraint);
                return numberConstraint;
            }
        }

        public INumberConstraint Code
        {
            get
            {
                var numberConstraint = new NumberConstraint(this.CharJudge.Code);
                this.BindFailedEvent(numberConstraint);
                return numberConstraint;
            }
        }

        #endregion

        #region Protected properties

        protected CharJudge CharJudge
        {
            get { return _charJudge; }
        }

        #endregion

        #region Methods

        public void IsAscii()
        {
            if (!this.CharJudge.IsAscii)
            {
                this.OnFailed();
            }
        }

        public void IsAlphabet()
        {
            if (!this.CharJudge.IsAlphabet)
            {
                this.OnFailed();
            }
        }

        public void IsSpace()
        {
            if (!this.CharJudge.IsSpace)
            {
                this.OnFailed();
            }
        }

        public void IsOneByte()
        {
            if (!this.CharJudge.IsOneByte)
            {
                this.OnFailed();
            }
        }

        public void IsTwoByte()
        {
            if (!this.CharJudge.IsTwoByte)
            {
                this.OnFailed();
            }
        }

        public void IsNumber()
        {
            if (!this.CharJudge.IsNumber)
            {
                this.OnFailed();
            }
        }

        public void IsTab()
        {
            if (!this.CharJudge.IsTab)
            {
                this.OnFailed();
            }
        }

        public void IsNewLine()
        {
            if (!this.CharJudge.IsNewLine)
            {
                this.OnFailed();
            }
        }

        public void Is(char anExpectedChar)
        {
            if (!this.CharJudge.Is(anExpectedChar))
            {
                this.OnFailed();
            }
        }

        public void IsNot(char aProhibitedChar)
        {
            // IsNot on the judge returns true when the characters differ, so a false result here
            // is the failing case, just as with Is.
            if (!this.CharJudge.IsNot(aProhibitedChar))
            {
                this.OnFailed();
            }
        }

        #endregion
    }
}

namespace TalvoTec.Judgements
{
    /// <summary>
    /// Wraps a FileSystemInfo, such as a file or directory. It exposes sub-judges for its name,
    /// path and extension, and existence checks that report failures through the ObjectJudge
    /// events.
    /// </summary>
    public class FileSystemInfoJudge : ObjectJudge
    {
        #region Instance fields

        private readonly FileSystemInfo _targetInfo;

        #endregion

        public FileSystemInfoJudge(FileSystemInfo aTargetInfo) : this(aTargetInfo, string.Empty) { }

        public FileSystemInfoJudge(FileSystemInfo aTargetInfo, string aTargetName) : base(aTargetInfo, aTargetName)
        {
            _targetInfo = aTargetInfo;
        }

        /// <summary>
        /// Builds a judge whose target is null. Every property then fails or yields a null-targeted
        /// string judge, so TargetInfo is never dereferenced.
        /// </summary>
        internal FileSystemInfoJudge(string aTargetName) : base(null, aTargetName) { }

        #region properties
        public StringJudge Name
        {
            get
            {
                StringJudge judge = null;
                // Checked before TargetInfo is touched, so a judge with no target yields a
                // null-valued string judge instead of throwing.
                if (IsNull)
                {
                    judge = new StringJudge(null, TargetName);
                }
                else
                {
                    judge = new StringJudge(TargetInfo.Name, TargetName);
                }

                // The new judge's failures are forwarded up to this judge, labelled "Name", so a
                // failed sub-check is reported through the parent.
                BindFailedInfoChangedEvent(judge, "Name");
                return judge;
            }
        }

        public StringJudge FullPath
        {
            get
            {
                StringJudge judge = null;

                if (IsNull)
                {
                    judge = new StringJudge(null, TargetName);
                }
                else
                {
                    judge = new StringJudge(TargetInfo.FullName, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "FullPath");
                return judge;
            }
        }

        public StringJudge Extensions
        {
            get
            {
                StringJudge judge = null;
                if (IsNull)
                {
                    judge = new StringJudge(null, TargetName);
                }
                else if (TargetInfo.Extension.Contains("."))
                {
                    // Strips only the first character: FileSystemInfo.Extension includes its
                    // leading dot, so ".txt" becomes "txt". A bare "." becomes an empty string.
                    judge = new StringJudge(TargetInfo.Extension.Substring(1, TargetInfo.Extension.Length - 1), TargetName);
                }
                else
                {
                    judge = new StringJudge(TargetInfo.Extension, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Extensions");
                return judge;
            }
        }

        public bool Exists
        {
            get
            {
                // IsNull must be tested first. Short-circuiting keeps TargetInfo.Exists from being
                // read on a null target. Exists is cached by FileSystemInfo, so it can be stale
                // until the info is refreshed.
                if (IsNull || !TargetInfo.Exists)
                {
                    OnFailedInfoChanged("exists");
                    return false;
                }
                return true;
            }
        }

        public bool NotExists
        {
            get
            {
                // A null target fails both Exists and NotExists, so neither can pass for a missing
                // info object.
                if (IsNull || TargetInfo.Exists)
                {
                    OnFailedInfoChanged("not exists");
                    return false;
                }
                return true;
            }
        }
        #endregion

        protected FileSystemInfo TargetInfo
        {
            get { return _targetInfo; }
        }
    }

    /// <summary>
    /// Judges a Color value. Each channel property returns a number judge whose failures are
    /// forwarded back to this judge under the channel's label.
    /// </summary>
    public class ColorJudge : ObjectJudge
    {
        public ColorJudge(Color aTargetColor) : this(aTargetColor, string.Empty) { }

        #region Instance fields

        /// <summary>
        /// The initialiser only matters for the name-only constructor, which leaves the field as
        /// Color.Empty. Every other path overwrites it.
        /// </summary>
        private readonly Color _targetColor = System.Drawing.Color.Empty;

        #endregion

        public ColorJudge(Color aTargetColor, string aTargetName) : base(aTargetColor, aTargetName)
        {
            _targetColor = aTargetColor;
        }

        /// <summary>
        /// Passes null to the base, so IsNull is true even though Color is a value type. This is
        /// how a colour judge with no target is made.
        /// </summary>
        internal ColorJudge(string aTargetName) : base(null, aTargetName) { }

        #region properties

        public NumberJudge A
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    // The name-only constructor gives a judge with no value. A null colour
                    // therefore yields a channel judge that is itself null-targeted, and no
                    // exception is thrown.
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.A, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "A");
                return numberJudge;
            }
        }

        public NumberJudge R
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.R, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "R");
                return numberJudge;
            }
        }

        public NumberJudge B
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.B, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "B");
                return numberJudge;
            }
        }

        public NumberJudge G
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.G, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "G");
                return numberJudge;
            }
        }

        public NumberJudge Argb
        {
            get
            {
                NumberJudge numberJudge = null;
                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(TargetColor.ToArgb(), TargetName);
                }

                // The label is "ARGB", not the property name, so failure text from this judge
                // reads "ARGB".
                BindFailedInfoChangedEvent(numberJudge, "ARGB");
                return numberJudge;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // A null target fails without running Is. When the target is set, Is raises its
                // own failure before this line raises a second one, so a non-empty colour reports
                // twice.
                if (IsNull || !Is(Color.Empty))
                {
                    OnFailedInfoChanged(CreateExpectedMessage("empty"));
                    return false;
                }
                return true;
            }
        }

        public bool IsTransparent
        {
            get
            {
                // Same pattern as IsEmpty. A set, non-transparent colour raises one failure from
                // Is and a second one here.
                if (IsNull || !Is(Color.Transparent))
                {
                    OnFailedInfoChanged(CreateExpectedMessage("transparent"));
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Protected properties

        protected Color TargetColor
        {
            get { return _targetColor; }
        }
        #endregion

        #region Methods

        public bool Is(Color anExpectedColor)
        {
            if (!IsNull)
            {
                // Compares only the A, R, G and B channels, not Color equality. A named colour and
                // an unnamed colour with the same ARGB value count as equal here, although
                // Color.Equals would tell them apart.
                if (TargetColor.A == anExpectedColor.A && TargetColor.R == anExpectedColor.R && TargetColor.G == anExpectedColor.G && TargetColor.B == anExpectedColor.B)
                {
                    return true;
                }
            }

            // Reached both on a channel mismatch and on a null target, so a null target never
            // satisfies Is.
            OnFailedInfoChanged(CreateExpectedMessage(anExpectedColor));
            return false;
        }

        public bool Is(string anExpectedColorName)
        {
            // Rejects a null, empty or whitespace-only name through the argument provider before
            // any colour is built from it.
            Expects.ForArgument.That(anExpectedColorName, "anExpectedColorName").IsNotEmptyByTrimmed();
            return Is(TalvoTecColorUtility.CreateColor(anExpectedColorName));
        }

        public bool IsNot(Color aProhibitedColor)
        {
            if (!IsNull)
            {
                // Any one differing channel is enough to pass. A null target skips this check and
                // always fails.
                if (TargetColor.A != aProhibitedColor.A || TargetColor.R != aProhibitedColor.R || TargetColor.G != aProhibitedColor.G || TargetColor.B != aProhibitedColor.B)
                {
                    return true;
                }
            }

            OnFailedInfoChanged(CreateExpectedMessage("not ", aProhibitedColor));
            return false;
        }

        public bool IsNot(string aProhibitColorName)
        {
            // Guards the name in the same way as Is(string) before it is turned into a colour.
            Expects.ForArgument.That(aProhibitColorName, "aProhibitColorName").IsNotEmptyByTrimmed();
            return IsNot(TalvoTecColorUtility.CreateColor(aProhibitColorName));
        }
        #endregion
    }
}

namespace TalvoTec.Core
{
    /// <summary>
    /// Carries a single message string that is set once in the constructor and only readable
    /// afterwards.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        #region Instance fields

        private string _message;

        #endregion

        public MessageEventArgs(string aMessage)
        {
            this._message = aMessage;
        }

        public string Message
        {
            get { return this._message; }
        }
    }
}
