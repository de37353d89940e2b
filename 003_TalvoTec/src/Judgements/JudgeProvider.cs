using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// Creates the judge that fits the type of the given value. A provider made by
  /// <see cref="CreateForNotAllowFailedEvent"/> hands out judges that raise no failure events.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class JudgeProvider
  {
    #region - Constructors -

    private JudgeProvider(bool allowFailedInfoChangedEvent)
    {
      _allowFailedInfoChangedEvent = allowFailedInfoChangedEvent;
    }

    /// <summary>
    /// Creates a provider whose judges answer true or false only, without failure events.
    /// </summary>
    public static JudgeProvider CreateForNotAllowFailedEvent()
    {
      return new JudgeProvider(false);
    }

    #endregion

    #region - Public Methods -

    /// <summary>Judges the given boolean value at once.</summary>
    /// <returns>true if the target boolean is true; otherwise false.</returns>
    public bool That(bool aTargetBoolean)
    {
      return Prepare(new BooleanJudge(aTargetBoolean)).IsTrue;
    }

    /// <summary>Creates a judge of the given object value.</summary>
    public ObjectJudge That(object aTargetObject)
    {
      return Prepare(new ObjectJudge(aTargetObject));
    }

    /// <summary>Creates a judge of the given char value.</summary>
    public CharJudge That(char aTargetChar)
    {
      return Prepare(new CharJudge(aTargetChar, string.Empty));
    }

    /// <summary>Creates a judge of the given string value.</summary>
    public StringJudge That(string aTargetString)
    {
      return Prepare(new StringJudge(aTargetString));
    }

    /// <summary>Creates a judge of the given byte value.</summary>
    public NumberJudge That(byte aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given sbyte value.</summary>
    public NumberJudge That(sbyte aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given short value.</summary>
    public NumberJudge That(short aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given int value.</summary>
    public NumberJudge That(int aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given long value.</summary>
    public NumberJudge That(long aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given ushort value.</summary>
    public NumberJudge That(ushort aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given uint value.</summary>
    public NumberJudge That(uint aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given ulong value.</summary>
    public NumberJudge That(ulong aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given float value.</summary>
    public NumberJudge That(float aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given double value.</summary>
    public NumberJudge That(double aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given decimal value.</summary>
    public NumberJudge That(decimal aTargetNumber)
    {
      return Prepare(new NumberJudge(aTargetNumber, string.Empty));
    }

    /// <summary>Creates a judge of the given DateTime value.</summary>
    public DateTimeJudge That(DateTime aTargetDateTime)
    {
      return Prepare(new DateTimeJudge(aTargetDateTime, string.Empty));
    }

    /// <summary>Creates a judge of the given Type value.</summary>
    public TypeJudge That(Type aTargetType)
    {
      return Prepare(new TypeJudge(aTargetType));
    }

    /// <summary>Creates a judge of the given IEnumerable value.</summary>
    public ListJudge That(IEnumerable aTargetList)
    {
      return Prepare(new ListJudge(aTargetList));
    }

    /// <summary>Creates a judge of the given Array value.</summary>
    public ArrayJudge That(Array aTargetArray)
    {
      return Prepare(new ArrayJudge(aTargetArray));
    }

    /// <summary>Creates a judge of the given FileSystemInfo value.</summary>
    public FileSystemInfoJudge That(FileSystemInfo aTargetInfo)
    {
      return Prepare(new FileSystemInfoJudge(aTargetInfo));
    }

    /// <summary>Creates a judge of the given Point value.</summary>
    public PointJudge That(Point aTargetPoint)
    {
      return Prepare(new PointJudge(aTargetPoint, string.Empty));
    }

    /// <summary>Creates a judge of the given PointF value.</summary>
    public PointJudge That(PointF aTargetPoint)
    {
      return Prepare(new PointJudge(aTargetPoint, string.Empty));
    }

    /// <summary>Creates a judge of the given Size value.</summary>
    public SizeJudge That(Size aTargetSize)
    {
      return Prepare(new SizeJudge(aTargetSize));
    }

    /// <summary>Creates a judge of the given SizeF value.</summary>
    public SizeJudge That(SizeF aTargetSize)
    {
      return Prepare(new SizeJudge(aTargetSize));
    }

    /// <summary>Creates a judge of the given Rectangle value.</summary>
    public RectangleJudge That(Rectangle aTargetRectangle)
    {
      return Prepare(new RectangleJudge(aTargetRectangle, string.Empty));
    }

    /// <summary>Creates a judge of the given RectangleF value.</summary>
    public RectangleJudge That(RectangleF aTargetRectangle)
    {
      return Prepare(new RectangleJudge(aTargetRectangle, string.Empty));
    }

    /// <summary>Creates a judge of the given Color value.</summary>
    public ColorJudge That(Color aTargetColor)
    {
      return Prepare(new ColorJudge(aTargetColor));
    }

    /// <summary>Creates a judge of the given Bitmap value.</summary>
    public BitmapJudge That(Bitmap aTargetBitmap)
    {
      return Prepare(new BitmapJudge(aTargetBitmap));
    }

    /// <summary>Creates a judge of the given list object, which may be a generic list.</summary>
    public ListJudge ThatList(object aTargetListObject)
    {
      return Prepare(new ListJudge(aTargetListObject, string.Empty));
    }

    /// <summary>Creates a judge of the running environment.</summary>
    public EnvironmentInfoJudge ThatEnvironment()
    {
      return Prepare(new EnvironmentInfoJudge());
    }

    #endregion

    #region - Private Methods -

    private TJudge Prepare<TJudge>(TJudge aJudge) where TJudge : ObjectJudge
    {
      aJudge.AllowFailedInfoChangedEvent = _allowFailedInfoChangedEvent;
      return aJudge;
    }

    #endregion

    #region - Fields -

    private readonly bool _allowFailedInfoChangedEvent;

    #endregion
  }
}
