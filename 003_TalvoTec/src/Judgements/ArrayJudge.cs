using System;
using TalvoTec.Core;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// This class is factory class for the judge which can judge whether
  /// the specified value is the correctness or not.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class ArrayJudge : ListJudge
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the <b>ArrayJudge</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>ArrayJudge</b> class
    /// </summary>
    /// <param name="aTargetArray">
    /// array specifier's target expression
    /// </param>
    /// <copydocfrom cref="ArrayJudge(Array, string)" />
    public ArrayJudge(Array aTargetArray)
      : this(aTargetArray, string.Empty)
    { }

    /// <summary>
    /// Initializes a new instance of the <b>ArrayJudge</b> class.
    /// </summary>
    /// <param name="aTargetArray">
    /// array specifier's target expression
    /// </param>
    /// <param name="aTargetName">
    /// This value is property TargetName's value.
    /// </param>
    public ArrayJudge(Array aTargetArray, string aTargetName)
      : base(aTargetArray, aTargetName)
    {
      _targetArray = aTargetArray;
    }

    /// <copydocfrom cref="ArrayJudge(Array, string)" />
    internal ArrayJudge(string aTargetName)
      : this(null, aTargetName)
    { }

    #endregion

    #region - Properties -

    /// <summary>
    /// Gets a new instance that can judge a correctness
    /// of the target array's rank.
    /// </summary>
    /// <value>NumberConstraint instance</value>
    /// <copydocfrom cref="ArrayJudge.Rank"/>
    public NumberJudge Rank
    {
      get
      {
        NumberJudge tmpJudge = null;
        if (IsNull)
          tmpJudge = new NumberJudge(TargetName);
        else
          tmpJudge = new NumberJudge(TargetArray.Rank, TargetName);

        BindFailedInfoChangedEvent(tmpJudge, "Rank");

        return tmpJudge;
      }
    }
    #endregion

    #region - Protected Proeprties -

    /// <summary>
    /// Gets a target array when this instance is constructed.
    /// </summary>
    /// <value>
    /// A target array this instance has.
    /// </value>
    protected Array TargetArray
    {
      get { return _targetArray; }
    }
    #endregion

    #region - Fields -

    private readonly Array _targetArray;
    #endregion
  }
}
