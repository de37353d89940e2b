namespace TalvoTec.Judgements
{
  /// <summary>
  /// This class is factory class for the judge which can judge whether
  /// the specified value is the correctness or not.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class BooleanJudge : ObjectJudge
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the <b>BooleanJudge</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>BooleanJudge</b> class.
    /// </summary>
    /// <param name="aTargetBoolean">
    /// A target boolean to use judge.
    /// </param>
    /// <copydocfrom cref="BooleanJudge(bool, string)" />
    public BooleanJudge(bool aTargetBoolean)
      : this(aTargetBoolean, string.Empty)
    { }

    /// <summary>
    /// Initializes a new instance of the <b>BooleanJudge</b>
    /// class.
    /// </summary>
    /// <param name="aTargetBoolean">
    /// A target boolean to use judge.
    /// </param>
    /// <param name="aTargetName">
    /// This value is property TargetName's value.
    /// </param>
    public BooleanJudge(bool aTargetBoolean, string aTargetName)
      : base(aTargetBoolean, aTargetName)
    {
      // Kept separately because the boxed base target cannot be read back as a bool without
      // casting.
      _targetBoolean = aTargetBoolean;
    }

    /// <copydocfrom cref="BooleanJudge(bool, string)" />
    internal BooleanJudge(string aTargetName)
      : base(null, aTargetName)
    { }

    #endregion

    #region - Properties -

    /// <summary>
    /// Gets a value indicating whether the target known type is an TRUE.
    /// </summary>
    /// <value>
    /// true if the target known type is an TRUE; otherwise false.
    /// </value>
    public bool IsTrue
    {
      get
      {
        // IsNull comes first, so a null judge fails without reading TargetBoolean, which would be
        // false by default.
        if (IsNull || !TargetBoolean)
        {
          OnFailedInfoChanged(CreateExpectedMessage(true));

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target known type is an FALSE.
    /// </summary>
    /// <value>
    /// true if the target known type is an FALSE; otherwise false.
    /// </value>
    public bool IsFalse
    {
      get
      {
        if (IsNull || TargetBoolean)
        {
          OnFailedInfoChanged(CreateExpectedMessage(false));

          return false;
        }

        return true;
      }
    }
    #endregion

    #region - Protected Properties -

    /// <summary>
    /// Gets a target boolean value when this instance is constructed.
    /// </summary>
    /// <value>A target boolean value this instance has.</value>
    protected bool TargetBoolean
    {
      get { return _targetBoolean; }
    }
    #endregion

    #region - Fields -

    private bool _targetBoolean;
    #endregion
  }
}
