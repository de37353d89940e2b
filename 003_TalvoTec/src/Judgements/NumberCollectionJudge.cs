using System;
using System.Collections.Generic;
using TalvoTec.Framework;
using TalvoTec.Core;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// Provide methods to judge the correctness of a number collection, item by item.
  /// </summary>
  public class NumberCollectionJudge : ListJudge
  {
    #region - Constructors -

    /// <summary>Initializes a new instance over float numbers.</summary>
    public NumberCollectionJudge(IEnumerable<float> someNumbers, string aTargetName)
      : base(someNumbers, aTargetName)
    {
      _targetNumbers = CreateJudges(someNumbers, aNumber => Judges.That(aNumber));
    }

    /// <summary>Initializes a new instance over double numbers.</summary>
    public NumberCollectionJudge(IEnumerable<double> someNumbers, string aTargetName)
      : base(someNumbers, aTargetName)
    {
      _targetNumbers = CreateJudges(someNumbers, aNumber => Judges.That(aNumber));
    }

    /// <summary>Initializes a new instance over decimal numbers.</summary>
    public NumberCollectionJudge(IEnumerable<decimal> someNumbers, string aTargetName)
      : base(someNumbers, aTargetName)
    {
      _targetNumbers = CreateJudges(someNumbers, aNumber => Judges.That(aNumber));
    }

    /// <summary>Initializes a new instance with a null target, so every check fails.</summary>
    public NumberCollectionJudge(string aTargetName)
      : base(aTargetName)
    { }
    #endregion

    #region - Properties -

    /// <summary>Gets whether every number is less than zero.</summary>
    public bool IsNegative
    {
      get { return ForAll(aJudge => aJudge.IsNegative) || Fail("all numbers are negative"); }
    }

    /// <summary>Gets whether every number is zero or more.</summary>
    public bool IsNotNegative
    {
      get { return ForAll(aJudge => aJudge.IsNotNegative) || Fail("all numbers are not negative"); }
    }

    /// <summary>Gets whether every number is greater than zero.</summary>
    public bool IsPositive
    {
      get { return ForAll(aJudge => aJudge.IsPositive) || Fail("all numbers are positive"); }
    }

    /// <summary>Gets whether every number is zero or less.</summary>
    public bool IsNotPositive
    {
      get { return ForAll(aJudge => aJudge.IsNotPositive) || Fail("all numbers are not positive"); }
    }

    /// <summary>Gets whether every number is a minus number.</summary>
    public bool IsNotGreaterThanMinus
    {
      get { return ForAll(aJudge => aJudge.IsLessThan(0m)) || Fail("all numbers are not greater than minus"); }
    }

    /// <summary>Gets whether no number is a minus number.</summary>
    public bool IsGreaterThanMinus
    {
      get { return ForAll(aJudge => aJudge.IsGreaterThanMinus) || Fail("all numbers are greater than minus"); }
    }

    /// <summary>Gets whether every number is less than zero.</summary>
    public bool IsLessThanZero
    {
      get { return ForAll(aJudge => aJudge.IsLessThan(0m)) || Fail("all numbers are less than 0"); }
    }

    /// <summary>Gets whether every number is zero or more.</summary>
    public bool IsGreaterThanOrEqualToZero
    {
      get { return ForAll(aJudge => aJudge.IsGreaterThanOrEqualToZero) || Fail("all numbers are greater than or equal to 0"); }
    }

    internal ListModel<NumberJudge> TargetNumbers
    {
      get { return _targetNumbers; }
    }
    #endregion

    #region - Public Methods -

    /// <summary>Gets whether every number is greater than the number.</summary>
    public bool IsGreaterThan(decimal aNumber)
    {
      return ForAll(aJudge => aJudge.IsGreaterThan(aNumber))
        || Fail(CreateExpectedMessage("all numbers are greater than", aNumber));
    }

    /// <summary>Gets whether every number is the number or less.</summary>
    public bool IsNotGreaterThan(decimal aNumber)
    {
      return ForAll(aJudge => aJudge.IsLessThanOrEqualTo(aNumber))
        || Fail(CreateExpectedMessage("all numbers are not greater than", aNumber));
    }

    /// <summary>Gets whether every number is less than the number.</summary>
    public bool IsLessThan(decimal aNumber)
    {
      return ForAll(aJudge => aJudge.IsLessThan(aNumber))
        || Fail(CreateExpectedMessage("all numbers are less than", aNumber));
    }

    /// <summary>Gets whether every number is the number or more.</summary>
    public bool IsNotLessThan(decimal aNumber)
    {
      return ForAll(aJudge => aJudge.IsGreaterThanOrEqualTo(aNumber))
        || Fail(CreateExpectedMessage("all numbers are not less than", aNumber));
    }
    #endregion

    #region - Private Methods -

    /// <summary>Silent judges (made by Judges) for each number; null for a null collection.</summary>
    private static ListModel<NumberJudge> CreateJudges<TNumber>(
      IEnumerable<TNumber> someNumbers, Converter<TNumber, NumberJudge> aConverter)
    {
      return someNumbers == null ? null : new ListModel<TNumber>(someNumbers).ConvertAll(aConverter);
    }

    /// <summary>
    /// A null or empty collection fails, like CharCollectionJudge; each number is judged through a
    /// silent judge, so only this judge's message is recorded.
    /// </summary>
    private bool ForAll(Predicate<NumberJudge> aPredicate)
    {
      return !(IsNull || IsEmpty || TargetNumbers.FalseForAny(aPredicate));
    }

    private bool Fail(string aMessage)
    {
      OnFailedInfoChanged(aMessage);

      return false;
    }
    #endregion

    #region - Fields -

    private readonly ListModel<NumberJudge> _targetNumbers;
    #endregion
  }
}
