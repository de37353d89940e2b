using System;
using TalvoTec.Judgements;

namespace TalvoTec.Framework
{
  /// <summary>
  /// Provide judge instances for the given with value.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public static class Judges
  {
    #region - Properties -

    /// <summary>
    /// Created lazily on first use, without a lock, and built not to raise failure events, so the
    /// judges returned here answer yes or no only.
    /// </summary>
    private static JudgeProvider Provider
    {
      get
      {
        if (_judgesProvider == null)
          _judgesProvider = JudgeProvider.CreateForNotAllowFailedEvent();

        return _judgesProvider;
      }
    }
    #endregion

    #region - Public Methods -

    /// <summary>
    /// Create an implementation that provides the boolean value judgement
    /// by using inner members.
    /// </summary>
    /// <returns>Creates and returns a boolean judge.</returns>
    /// <copydoc cref="JudgeProvider.That(bool)" />
    public static bool That(bool aTargetBoolean)
    {
      // Returns a bool directly, not a judge; the value comes from the provider.
      return Provider.That(aTargetBoolean);
    }

    /// <summary>
    /// Create an implementation that provides the object value judgement
    /// by using inner members.
    /// </summary>
    /// <returns>Creates and returns an object judge.</returns>
    /// <copydoc cref="JudgeProvider.That(object)" />
    public static ObjectJudge That(object aTargetObject)
    {
      return Provider.That(aTargetObject);
    }

    /// <summary>
    /// Create an implementation that provides the char judgement by using
    /// inner members.
    /// </summary>
    /// <returns>Creates and returns a char judge.</returns>
    /// <copydoc cref="JudgeProvider.That(char)" />
    public static CharJudge That(char aTargetChar)
    {
      return Provider.That(aTargetChar);
    }

    /// <summary>
    /// Create an implementation that provides the string judgement
    /// by using inner members.
    /// </summary>
    /// <returns>Creates and returns a string judge.</returns>
    /// <copydoc cref="JudgeProvider.That(String)" />
    public static StringJudge That(string aTargetString)
    {
      return Provider.That(aTargetString);
    }

    /// <copydoc cref="JudgeProvider.That(byte)" />
    public static NumberJudge That(byte aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(sbyte)" />
    public static NumberJudge That(sbyte aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(short)" />
    public static NumberJudge That(short aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(int)" />
    public static NumberJudge That(int aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(long)" />
    public static NumberJudge That(long aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(ushort)" />
    public static NumberJudge That(ushort aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(uint)" />
    public static NumberJudge That(uint aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(ulong)" />
    public static NumberJudge That(ulong aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(float)" />
    public static NumberJudge That(float aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(double)" />
    public static NumberJudge That(double aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(decimal)" />
    public static NumberJudge That(decimal aTargetNumber)
    {
      return Provider.That(aTargetNumber);
    }

    /// <copydoc cref="JudgeProvider.That(System.DateTime)" />
    public static DateTimeJudge That(System.DateTime aTargetDateTime)
    {
      return Provider.That(aTargetDateTime);
    }

    /// <copydoc cref="JudgeProvider.That(Type)" />
    public static TypeJudge That(Type aTargetType)
    {
      return Provider.That(aTargetType);
    }

    /// <copydoc cref="JudgeProvider.That(System.Collections.IEnumerable)" />
    public static ListJudge That(System.Collections.IEnumerable aTargetList)
    {
      // A string argument binds to That(string) rather than this overload, because the more
      // specific type wins overload resolution.
      return Provider.That(aTargetList);
    }

    /// <copydoc cref="JudgeProvider.That(System.Array)" />
    public static ArrayJudge That(System.Array aTargetType)
    {
      return Provider.That(aTargetType);
    }

    /// <copydoc
    ///  cref="JudgeProvider.That(System.IO.FileSystemInfo)" />
    public static FileSystemInfoJudge
      That(System.IO.FileSystemInfo aTargetInfo)
    {
      return Provider.That(aTargetInfo);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.Point)" />
    public static PointJudge
        That(System.Drawing.Point aTargetPoint)
    {
      return Provider.That(aTargetPoint);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.PointF)" />
    public static PointJudge
      That(System.Drawing.PointF aTargetPoint)
    {
      return Provider.That(aTargetPoint);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.Size)" />
    public static SizeJudge
      That(System.Drawing.Size aTargetSize)
    {
      return Provider.That(aTargetSize);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.SizeF)" />
    public static SizeJudge
      That(System.Drawing.SizeF aTargetSize)
    {
      return Provider.That(aTargetSize);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.Rectangle)" />
    public static RectangleJudge
        That(System.Drawing.Rectangle aTargetRectangle)
    {
      return Provider.That(aTargetRectangle);
    }

    /// <copydoc
    /// cref="JudgeProvider.That(System.Drawing.RectangleF)" />
    public static RectangleJudge
      That(System.Drawing.RectangleF aTargetRectangle)
    {
      return Provider.That(aTargetRectangle);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.Color)" />
    public static ColorJudge That(System.Drawing.Color aTargetColor)
    {
      return Provider.That(aTargetColor);
    }

    /// <copydoc cref="JudgeProvider.That(System.Drawing.Bitmap)" />
    public static BitmapJudge That(System.Drawing.Bitmap aTargetBitmap)
    {
      return Provider.That(aTargetBitmap);
    }

    /// <copydoc
    /// cref="JudgeProvider.ThatList(object)" />
    public static ListJudge ThatList(object aTargetListObject)
    {
      // Takes a plain object for list-like values that are not typed as IEnumerable.
      return Provider.ThatList(aTargetListObject);
    }

    /// <copydoc
    /// cref="JudgeProvider.ThatEnvironment()" />
    public static EnvironmentInfoJudge ThatEnvironment()
    {
      return Provider.ThatEnvironment();
    }
    #endregion

    #region - Fields -

    private static JudgeProvider _judgesProvider;
    #endregion
  }
}
