using System;
using System.Globalization;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// Provide methods to judge the correctness of a number value.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class NumberJudge : ObjectJudge
  {
    #region - Constructors -

    /// <summary>Initializes a new instance with a null target, so every check fails.</summary>
    public NumberJudge(string aTargetName)
      : base(null, aTargetName)
    { }

    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(byte aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(sbyte aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(short aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(int aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(long aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(ushort aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(uint aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(ulong aTargetNumber, string aTargetName) : this(aTargetNumber, new Number((decimal)aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(float aTargetNumber, string aTargetName) : this(aTargetNumber, new Number(aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(double aTargetNumber, string aTargetName) : this(aTargetNumber, new Number(aTargetNumber), aTargetName) { }
    /// <summary>Initializes a new instance of the <b>NumberJudge</b> class.</summary>
    public NumberJudge(decimal aTargetNumber, string aTargetName) : this(aTargetNumber, new Number(aTargetNumber), aTargetName) { }

    /// <summary>
    /// The boxed original goes to the base class (Is(object), HashCode, messages); the number
    /// used for comparisons is kept here.
    /// </summary>
    private NumberJudge(object aTargetObject, Number aTargetNumber, string aTargetName)
      : base(aTargetObject, aTargetName)
    {
      _targetNumber = aTargetNumber;
    }

    #endregion

    #region - Properties -

    /// <summary>Gets whether the target has no fractional part.</summary>
    public bool IsInteger
    {
      get { return IsWhole || Fail("integer"); }
    }

    /// <summary>Gets whether the target has a fractional part.</summary>
    public bool IsNotInteger
    {
      get { return (_targetNumber.HasValue && !_targetNumber.Value.IsNaN && !IsWhole) || Fail("not integer"); }
    }

    /// <summary>Gets whether the target is less than zero.</summary>
    public bool IsNegative
    {
      get { return Order(Number.Zero) < 0 || Fail("negative"); }
    }

    /// <summary>Gets whether the target is zero or more.</summary>
    public bool IsNotNegative
    {
      get { return Order(Number.Zero) >= 0 || Fail("not negative"); }
    }

    /// <summary>Gets whether the target is greater than zero.</summary>
    public bool IsPositive
    {
      get { return Order(Number.Zero) > 0 || Fail("positive"); }
    }

    /// <summary>Gets whether the target is zero or less.</summary>
    public bool IsNotPositive
    {
      get { return Order(Number.Zero) <= 0 || Fail("not positive"); }
    }

    /// <summary>Gets whether the target is zero.</summary>
    public bool IsZero { get { return Is(0m); } }
    /// <summary>Gets whether the target is one.</summary>
    public bool IsOne { get { return Is(1m); } }
    /// <summary>Gets whether the target is two.</summary>
    public bool IsTwo { get { return Is(2m); } }
    /// <summary>Gets whether the target is three.</summary>
    public bool IsThree { get { return Is(3m); } }
    /// <summary>Gets whether the target is not zero.</summary>
    public bool IsNotZero { get { return IsNot(0m); } }
    /// <summary>Gets whether the target is not one.</summary>
    public bool IsNotOne { get { return IsNot(1m); } }
    /// <summary>Gets whether the target is not two.</summary>
    public bool IsNotTwo { get { return IsNot(2m); } }
    /// <summary>Gets whether the target is not three.</summary>
    public bool IsNotThree { get { return IsNot(3m); } }

    /// <summary>Gets whether the target is an even integer.</summary>
    public bool IsEven
    {
      get { return Parity == 0 || Fail("even"); }
    }

    /// <summary>Gets whether the target is an odd integer.</summary>
    public bool IsOdd
    {
      get { return Parity == 1 || Fail("odd"); }
    }

    /// <summary>Gets whether the target is not an even integer (odd or fractional).</summary>
    public bool IsNotEven
    {
      get { return (_targetNumber.HasValue && !_targetNumber.Value.IsNaN && Parity != 0) || Fail("not even"); }
    }

    /// <summary>Gets whether the target is not an odd integer (even or fractional).</summary>
    public bool IsNotOdd
    {
      get { return (_targetNumber.HasValue && !_targetNumber.Value.IsNaN && Parity != 1) || Fail("not odd"); }
    }

    /// <summary>Gets whether the target is zero or more.</summary>
    public bool IsGreaterThanOrEqualToZero
    {
      get { return IsGreaterThanOrEqualTo(0m); }
    }

    /// <summary>Gets whether the target is not a minus number, that is zero or more.</summary>
    public bool IsGreaterThanMinus
    {
      get { return Order(Number.Zero) >= 0 || Fail("greater than minus"); }
    }

    /// <summary>Gets whether the target is greater than zero.</summary>
    public bool IsGreaterThanZero
    {
      get { return IsGreaterThan(0m); }
    }

    /// <summary>Whether the target is a whole number; false for a null or NaN target.</summary>
    private bool IsWhole
    {
      get
      {
        if (!_targetNumber.HasValue)
          return false;
        Number tmpNumber = _targetNumber.Value;
        if (tmpNumber.Decimal.HasValue)
          return tmpNumber.Decimal.Value == decimal.Truncate(tmpNumber.Decimal.Value);
        // Outside the decimal range every finite double is whole.
        return !double.IsNaN(tmpNumber.Double) && !double.IsInfinity(tmpNumber.Double);
      }
    }

    /// <summary>0 for an even integer, 1 for an odd integer, -1 otherwise.</summary>
    private int Parity
    {
      get
      {
        if (!IsWhole)
          return -1;
        Number tmpNumber = _targetNumber.Value;
        if (tmpNumber.Decimal.HasValue)
          return Math.Abs(tmpNumber.Decimal.Value % 2) == 0 ? 0 : 1;
        return Math.Abs(tmpNumber.Double % 2) == 0 ? 0 : 1;
      }
    }

    #endregion

    #region - Public Methods -

    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(byte anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(sbyte anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(short anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(int anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(long anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(ushort anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(uint anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(ulong anExpectedNumber) { return Is((decimal)anExpectedNumber); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(float anExpectedNumber) { return Is(new Number(anExpectedNumber)); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(double anExpectedNumber) { return Is(new Number(anExpectedNumber)); }
    /// <summary>Gets whether the target equals the number.</summary>
    public bool Is(decimal anExpectedNumber) { return Is(new Number(anExpectedNumber)); }

    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(byte aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(sbyte aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(short aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(int aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(long aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(ushort aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(uint aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(ulong aProhibitedNumber) { return IsNot((decimal)aProhibitedNumber); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(float aProhibitedNumber) { return IsNot(new Number(aProhibitedNumber)); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(double aProhibitedNumber) { return IsNot(new Number(aProhibitedNumber)); }
    /// <summary>Gets whether the target does not equal the number.</summary>
    public bool IsNot(decimal aProhibitedNumber) { return IsNot(new Number(aProhibitedNumber)); }

    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(byte aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(sbyte aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(short aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(int aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(long aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(ushort aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(uint aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(ulong aNumber) { return IsGreaterThan((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(float aNumber) { return IsGreaterThan(new Number(aNumber)); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(double aNumber) { return IsGreaterThan(new Number(aNumber)); }
    /// <summary>Gets whether the target is greater than the number.</summary>
    public bool IsGreaterThan(decimal aNumber) { return IsGreaterThan(new Number(aNumber)); }

    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(byte aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(sbyte aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(short aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(int aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(long aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(ushort aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(uint aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(ulong aNumber) { return IsGreaterThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(float aNumber) { return IsGreaterThanOrEqualTo(new Number(aNumber)); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(double aNumber) { return IsGreaterThanOrEqualTo(new Number(aNumber)); }
    /// <summary>Gets whether the target is greater than or equal to the number.</summary>
    public bool IsGreaterThanOrEqualTo(decimal aNumber) { return IsGreaterThanOrEqualTo(new Number(aNumber)); }

    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(byte aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(sbyte aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(short aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(int aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(long aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(ushort aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(uint aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(ulong aNumber) { return IsLessThan((decimal)aNumber); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(float aNumber) { return IsLessThan(new Number(aNumber)); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(double aNumber) { return IsLessThan(new Number(aNumber)); }
    /// <summary>Gets whether the target is less than the number.</summary>
    public bool IsLessThan(decimal aNumber) { return IsLessThan(new Number(aNumber)); }

    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(byte aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(sbyte aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(short aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(int aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(long aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(ushort aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(uint aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(ulong aNumber) { return IsLessThanOrEqualTo((decimal)aNumber); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(float aNumber) { return IsLessThanOrEqualTo(new Number(aNumber)); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(double aNumber) { return IsLessThanOrEqualTo(new Number(aNumber)); }
    /// <summary>Gets whether the target is less than or equal to the number.</summary>
    public bool IsLessThanOrEqualTo(decimal aNumber) { return IsLessThanOrEqualTo(new Number(aNumber)); }

    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(byte aStartNumber, byte anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(sbyte aStartNumber, sbyte anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(short aStartNumber, short anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(int aStartNumber, int anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(long aStartNumber, long anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(ushort aStartNumber, ushort anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(uint aStartNumber, uint anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(ulong aStartNumber, ulong anEndNumber) { return IsInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(float aStartNumber, float anEndNumber) { return IsInThe(new Number(aStartNumber), new Number(anEndNumber)); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(double aStartNumber, double anEndNumber) { return IsInThe(new Number(aStartNumber), new Number(anEndNumber)); }
    /// <summary>Gets whether the target lies in the range, both ends included.</summary>
    public bool IsInThe(decimal aStartNumber, decimal anEndNumber) { return IsInThe(new Number(aStartNumber), new Number(anEndNumber)); }

    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(byte aStartNumber, byte anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(sbyte aStartNumber, sbyte anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(short aStartNumber, short anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(int aStartNumber, int anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(long aStartNumber, long anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(ushort aStartNumber, ushort anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(uint aStartNumber, uint anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(ulong aStartNumber, ulong anEndNumber) { return IsNotInThe((decimal)aStartNumber, (decimal)anEndNumber); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(float aStartNumber, float anEndNumber) { return IsNotInThe(new Number(aStartNumber), new Number(anEndNumber)); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(double aStartNumber, double anEndNumber) { return IsNotInThe(new Number(aStartNumber), new Number(anEndNumber)); }
    /// <summary>Gets whether the target lies outside the range.</summary>
    public bool IsNotInThe(decimal aStartNumber, decimal anEndNumber) { return IsNotInThe(new Number(aStartNumber), new Number(anEndNumber)); }

    #endregion

    #region - Private Methods -

    private bool Is(Number anExpectedNumber)
    {
      return Order(anExpectedNumber) == 0 || Fail(string.Empty, anExpectedNumber);
    }

    private bool IsNot(Number aProhibitedNumber)
    {
      // A null or NaN target is not comparable, so it fails here too.
      int? tmpOrder = Order(aProhibitedNumber);
      return (tmpOrder.HasValue && tmpOrder != 0) || Fail("not", aProhibitedNumber);
    }

    private bool IsGreaterThan(Number aNumber)
    {
      return Order(aNumber) > 0 || Fail("greater than", aNumber);
    }

    private bool IsGreaterThanOrEqualTo(Number aNumber)
    {
      return Order(aNumber) >= 0 || Fail("greater than or equal to", aNumber);
    }

    private bool IsLessThan(Number aNumber)
    {
      return Order(aNumber) < 0 || Fail("less than", aNumber);
    }

    private bool IsLessThanOrEqualTo(Number aNumber)
    {
      return Order(aNumber) <= 0 || Fail("less than or equal to", aNumber);
    }

    private bool IsInThe(Number aStartNumber, Number anEndNumber)
    {
      return (Order(aStartNumber) >= 0 && Order(anEndNumber) <= 0)
        || Fail(CreateExpectedMessage("in the range", aStartNumber + " to " + anEndNumber));
    }

    private bool IsNotInThe(Number aStartNumber, Number anEndNumber)
    {
      return (Order(aStartNumber) < 0 || Order(anEndNumber) > 0)
        || Fail(CreateExpectedMessage("not in the range", aStartNumber + " to " + anEndNumber));
    }

    /// <summary>
    /// Compares the target with a number: negative, zero or positive as the target is less than,
    /// equal to or greater than it; null when the target is null or either side is NaN.
    /// </summary>
    private int? Order(Number aNumber)
    {
      if (!_targetNumber.HasValue)
        return null;
      Number tmpTarget = _targetNumber.Value;
      // Both sides in the decimal range compare exactly; otherwise they compare as doubles.
      if (tmpTarget.Decimal.HasValue && aNumber.Decimal.HasValue)
        return tmpTarget.Decimal.Value.CompareTo(aNumber.Decimal.Value);
      if (tmpTarget.IsNaN || aNumber.IsNaN)
        return null;
      return tmpTarget.Double.CompareTo(aNumber.Double);
    }

    private bool Fail(string aPrefix, Number aNumber)
    {
      return Fail(CreateExpectedMessage(aPrefix, aNumber.MessageObject));
    }

    private bool Fail(string aMessage)
    {
      OnFailedInfoChanged(aMessage);

      return false;
    }

    #endregion

    #region - Nested Types -

    /// <summary>
    /// A judged number: its decimal value where it fits the decimal range, and its double value.
    /// </summary>
    private struct Number
    {
      internal static readonly Number Zero = new Number(0m);

      internal readonly decimal? Decimal;
      internal readonly double Double;

      internal Number(decimal aNumber)
      {
        Decimal = aNumber;
        Double = (double)aNumber;
      }

      internal Number(double aNumber)
      {
        Double = aNumber;
        Decimal = FitsDecimal(aNumber) ? (decimal)aNumber : (decimal?)null;
      }

      internal Number(float aNumber)
      {
        // Converted from the float itself, so 0.1f becomes 0.1 rather than 0.100000001490116.
        Double = aNumber;
        Decimal = FitsDecimal(aNumber) ? (decimal)aNumber : (decimal?)null;
      }

      internal bool IsNaN
      {
        get { return double.IsNaN(Double); }
      }

      /// <summary>The decimal where it fits, else the double as text (the message
      /// formatting parses numbers as decimals).</summary>
      internal object MessageObject
      {
        get { return Decimal.HasValue ? (object)Decimal.Value : ToString(); }
      }

      public override string ToString()
      {
        return Decimal.HasValue ? Decimal.Value.ToString(CultureInfo.InvariantCulture)
          : Double.ToString("R", CultureInfo.InvariantCulture);
      }

      /// <summary>Zero, or a finite value that a decimal holds without losing it to zero.</summary>
      private static bool FitsDecimal(double aNumber)
      {
        double tmpAbsolute = Math.Abs(aNumber);
        return aNumber == 0 || (1e-20 <= tmpAbsolute && tmpAbsolute < 7.9e28);
      }
    }

    #endregion

    #region - Fields -

    private readonly Number? _targetNumber;

    #endregion
  }
}
