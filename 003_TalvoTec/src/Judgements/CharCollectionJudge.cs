using System.Collections.Generic;
using TalvoTec.Framework;
using TalvoTec.Core;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// Provide methods to judge the correctness of the char value collection.
  /// </summary>
  public class CharCollectionJudge : ListJudge
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the <b>CharCollectionJudge</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>CharCollectionJudge</b> class.
    /// </summary>
    /// <param name="someCharacters">
    /// Collection of characters to use to judge.
    /// </param>
    /// <copydocfrom cref="CharCollectionJudge(IEnumerable{char}, string)" />
    public CharCollectionJudge(IEnumerable<char> someCharacters, string aTargetName)
      : base(someCharacters, aTargetName)
    {
      // The characters are kept twice: as objects in the base list and typed here for
      // per-character checks.
      _targetChars = new ListModel<char>(someCharacters);
    }

    /// <copydocfrom cref="CharCollectionJudge(IEnumerable{char}, string)" />
    public CharCollectionJudge(string aTargetName)
      : base(aTargetName)
    { }
    #endregion

    #region - Properties -

    /// <summary>
    /// Gets a value indicating whether the target known type is a char.
    /// </summary>
    /// <value>
    ///   true if the target known type is a char; otherwise false.
    /// </value>
    /// <copydocfrom cref="CharCollectionJudge.IsAscii"/>
    public bool IsAscii
    {
      get
      {
        // An empty collection fails. Each character is judged through the silent Judges, so only
        // this judge's message is recorded.
        if (IsNull || IsEmpty || TargetChars.FalseForAny(obj => Judges.That(obj).IsAscii))
        {
          OnFailedInfoChanged("all characters is ascii");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target known type is a char.
    /// </summary>
    /// <value>
    /// true if the target known type is a char; otherwise false.
    /// </value>
    /// <copydocfrom cref="CharCollectionJudge.IsNumber"/>
    public bool IsNumber
    {
      get
      {
        // Fails on null, on empty, and on any character that the char judge does not count as a
        // number.
        if (IsNull || IsEmpty || TargetChars.FalseForAny(obj => Judges.That(obj).IsNumber))
        {
          OnFailedInfoChanged("all character is number");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target known types are numbers or
    ///  periods.
    /// </summary>
    /// <value>
    ///   true if the target known types are numbers or periods; otherwise false.
    /// </value>
    public bool IsNumberOrPeriod
    {
      get
      {
        // Each character must be a number or '.', so "1.2" passes, "1,2" fails, and "" fails.
        if (IsNull || IsEmpty || TargetChars.FalseForAny(
              obj => Judges.That(obj).IsNumber || Judges.That(obj).Is('.')))
        {
          OnFailedInfoChanged("all character is number or perild");

          return false;
        }

        return true;
      }
    }

    internal ListModel<char> TargetChars
    {
      get { return _targetChars; }
    }
    #endregion

    #region - Fields -

    private readonly ListModel<char> _targetChars;
    #endregion
  }
}
