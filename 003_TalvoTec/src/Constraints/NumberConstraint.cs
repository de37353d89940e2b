using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
  /// <summary>
  /// Expects the correctness of a number value; each failed judgement raises Failed.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class NumberConstraint : ObjectConstraint, INumberConstraint
  {
    #region - Constructors -

    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(byte aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(sbyte aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(short aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(int aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(long aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(ushort aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(uint aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(ulong aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(float aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(double aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }
    /// <summary>Initializes a new instance of the <b>NumberConstraint</b> class.</summary>
    public NumberConstraint(decimal aTargetNumber, string aTargetName) : this(new NumberJudge(aTargetNumber, aTargetName)) { }

    /// <summary>
    /// Shares the judge given by the caller, so its failures report into the caller's FailedInfo.
    /// </summary>
    internal NumberConstraint(NumberJudge aJudge)
      : base(aJudge)
    {
      _numberJudge = aJudge;
    }

    #endregion

    #region - Properties -

    /// <summary>The judge that decides every expectation of this instance.</summary>
    protected NumberJudge NumberJudge
    {
      get { return _numberJudge; }
    }

    #endregion

    #region - Public Methods -

    /// <summary>Expects that the target is an integer.</summary>
    public void IsInteger() { if (!NumberJudge.IsInteger) OnFailed(); }
    /// <summary>Expects that the target is not an integer.</summary>
    public void IsNotInteger() { if (!NumberJudge.IsNotInteger) OnFailed(); }
    /// <summary>Expects that the target is less than zero.</summary>
    public void IsNegative() { if (!NumberJudge.IsNegative) OnFailed(); }
    /// <summary>Expects that the target is zero or more.</summary>
    public void IsNotNegative() { if (!NumberJudge.IsNotNegative) OnFailed(); }
    /// <summary>Expects that the target is greater than zero.</summary>
    public void IsPositive() { if (!NumberJudge.IsPositive) OnFailed(); }
    /// <summary>Expects that the target is zero or less.</summary>
    public void IsNotPositive() { if (!NumberJudge.IsNotPositive) OnFailed(); }
    /// <summary>Expects that the target is zero.</summary>
    public void IsZero() { if (!NumberJudge.IsZero) OnFailed(); }
    /// <summary>Expects that the target is one.</summary>
    public void IsOne() { if (!NumberJudge.IsOne) OnFailed(); }
    /// <summary>Expects that the target is two.</summary>
    public void IsTwo() { if (!NumberJudge.IsTwo) OnFailed(); }
    /// <summary>Expects that the target is three.</summary>
    public void IsThree() { if (!NumberJudge.IsThree) OnFailed(); }
    /// <summary>Expects that the target is an even integer.</summary>
    public void IsEven() { if (!NumberJudge.IsEven) OnFailed(); }
    /// <summary>Expects that the target is an odd integer.</summary>
    public void IsOdd() { if (!NumberJudge.IsOdd) OnFailed(); }
    /// <summary>Expects that the target is not zero.</summary>
    public void IsNotZero() { if (!NumberJudge.IsNotZero) OnFailed(); }
    /// <summary>Expects that the target is not one.</summary>
    public void IsNotOne() { if (!NumberJudge.IsNotOne) OnFailed(); }
    /// <summary>Expects that the target is not two.</summary>
    public void IsNotTwo() { if (!NumberJudge.IsNotTwo) OnFailed(); }
    /// <summary>Expects that the target is not three.</summary>
    public void IsNotThree() { if (!NumberJudge.IsNotThree) OnFailed(); }
    /// <summary>Expects that the target is not an even integer.</summary>
    public void IsNotEven() { if (!NumberJudge.IsNotEven) OnFailed(); }
    /// <summary>Expects that the target is not an odd integer.</summary>
    public void IsNotOdd() { if (!NumberJudge.IsNotOdd) OnFailed(); }
    /// <summary>Expects that the target is zero or more.</summary>
    public void IsGreaterThanOrEqualToZero() { if (!NumberJudge.IsGreaterThanOrEqualToZero) OnFailed(); }
    /// <summary>Expects that the target is not minus.</summary>
    public void IsGreaterThanMinus() { if (!NumberJudge.IsGreaterThanMinus) OnFailed(); }
    /// <summary>Expects that the target is greater than zero.</summary>
    public void IsGreaterThanZero() { if (!NumberJudge.IsGreaterThanZero) OnFailed(); }

    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(byte anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(sbyte anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(short anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(int anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(long anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(ushort anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(uint anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(ulong anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(float anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(double anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }
    /// <summary>Expects that the target is equal to the number.</summary>
    public void Is(decimal anExpectedNumber) { if (!NumberJudge.Is(anExpectedNumber)) OnFailed(); }

    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(byte aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(sbyte aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(short aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(int aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(long aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(ushort aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(uint aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(ulong aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(float aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(double aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }
    /// <summary>Expects that the target is not equal to the number.</summary>
    public void IsNot(decimal aProhibitedNumber) { if (!NumberJudge.IsNot(aProhibitedNumber)) OnFailed(); }

    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(byte aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(sbyte aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(short aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(int aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(long aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(ushort aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(uint aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(ulong aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(float aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(double aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than the number.</summary>
    public void IsGreaterThan(decimal aNumber) { if (!NumberJudge.IsGreaterThan(aNumber)) OnFailed(); }

    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(byte aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(sbyte aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(short aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(int aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(long aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(ushort aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(uint aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(ulong aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(float aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(double aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is greater than or equal to the number.</summary>
    public void IsGreaterThanOrEqualTo(decimal aNumber) { if (!NumberJudge.IsGreaterThanOrEqualTo(aNumber)) OnFailed(); }

    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(byte aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(sbyte aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(short aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(int aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(long aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(ushort aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(uint aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(ulong aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(float aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(double aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than the number.</summary>
    public void IsLessThan(decimal aNumber) { if (!NumberJudge.IsLessThan(aNumber)) OnFailed(); }

    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(byte aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(sbyte aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(short aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(int aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(long aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(ushort aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(uint aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(ulong aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(float aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(double aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }
    /// <summary>Expects that the target is less than or equal to the number.</summary>
    public void IsLessThanOrEqualTo(decimal aNumber) { if (!NumberJudge.IsLessThanOrEqualTo(aNumber)) OnFailed(); }

    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(byte aStartNumber, byte anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(sbyte aStartNumber, sbyte anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(short aStartNumber, short anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(int aStartNumber, int anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(long aStartNumber, long anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(ushort aStartNumber, ushort anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(uint aStartNumber, uint anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(ulong aStartNumber, ulong anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(float aStartNumber, float anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(double aStartNumber, double anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is in the range, both ends included.</summary>
    public void IsInThe(decimal aStartNumber, decimal anEndNumber) { if (!NumberJudge.IsInThe(aStartNumber, anEndNumber)) OnFailed(); }

    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(byte aStartNumber, byte anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(sbyte aStartNumber, sbyte anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(short aStartNumber, short anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(int aStartNumber, int anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(long aStartNumber, long anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(ushort aStartNumber, ushort anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(uint aStartNumber, uint anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(ulong aStartNumber, ulong anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(float aStartNumber, float anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(double aStartNumber, double anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }
    /// <summary>Expects that the target is outside the range.</summary>
    public void IsNotInThe(decimal aStartNumber, decimal anEndNumber) { if (!NumberJudge.IsNotInThe(aStartNumber, anEndNumber)) OnFailed(); }

    #endregion

    #region - Fields -

    private readonly NumberJudge _numberJudge;

    #endregion
  }
}
