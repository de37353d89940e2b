using System;
using System.Drawing;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
  /// <summary>
  /// This class is factory class for the judge which can judge whether
  /// the specified value is the correctness or not.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class SizeConstraint : ObjectConstraint, ISizeConstraint
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the SizeConstraint class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>SizeConstraint</b> class
    /// that can judge the correctness of a target size against a specified
    /// size.
    /// </summary>
    /// <param name="aTargetSize">A target size to check it.</param>
    /// <param name="aTargetName">
    /// A parameter name for providing more information in an Exception object.
    /// </param>
    /// <copydocfrom cref="Judge(Size)"/>
    public SizeConstraint(Size aTargetSize, string aTargetName)
      : this(new SizeJudge(aTargetSize, aTargetName))
    { }

    /// <summary>
    /// Initializes a new instance of the <b>SizeConstraint</b> class
    /// that can judge the correctness of a target size against a specified
    /// size.
    /// </summary>
    /// <param name="aTargetSizeF">A target size to check it.</param>
    /// <param name="aTargetName">
    /// A parameter name for providing more information in an Exception object.
    /// </param>
    /// <copydocfrom cref="Judge(SizeF)"/>
    public SizeConstraint(SizeF aTargetSizeF, string aTargetName)
      : this(new SizeJudge(aTargetSizeF, aTargetName))
    { }

    /// <summary>
    /// The same judge is stored twice: once as an ObjectJudge in the base class and once typed as
    /// SizeJudge here, so both views report into one FailedInfo.
    /// </summary>
    internal SizeConstraint(SizeJudge aJudge)
      : base(aJudge)
    {
      _sizeJudge = aJudge;
    }
    #endregion

    #region - Properties -

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the target size's width in subsequent operations.
    /// </summary>
    /// <value>A <see cs="NumberConstraint"/> instance.</value>
    /// <copydocfrom cref="SizeJudge.Width"/>
    public INumberConstraint Width
    {
      get
      {
        // Width failures travel from the number constraint back through this instance's Failed
        // event.
        NumberConstraint tmpConstraint = new NumberConstraint(SizeJudge.Width);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the target sizes'width and height in subsequent operations.
    /// </summary>
    /// <value>A <see cs="NumberCollectionConstraint"/> instance.</value>
    /// <copydocfrom cref="SizeJudge.WidthAndHeight"/>
    public INumberCollectionConstraint WidthAndHeight
    {
      get
      {
        // Width and height are judged as one collection, so one constraint covers both values.
        NumberCollectionConstraint tmpConstraint =
          new NumberCollectionConstraint(SizeJudge.WidthAndHeight);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the target size's Bounds in subsequent operations.
    /// </summary>
    /// <value>A <see cs="RectangleConstraint"/> instance.</value>
    /// <copydocfrom cref="SizeJudge.Bounds"/>
    public IRectangleConstraint Bounds
    {
      get
      {
        // The rectangle judge comes from SizeJudge.Bounds; failures are forwarded like the other
        // member constraints.
        RectangleConstraint tmpConstraint = new RectangleConstraint(SizeJudge.Bounds);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the target size's area in subsequent operations.
    /// </summary>
    /// <value>A <see cs="NumberConstraint"/> instance.</value>
    /// <copydocfrom cref="SizeJudge.Area"/>
    public INumberConstraint Area
    {
      get
      {
        // Area is computed by SizeJudge; this property only wraps it and forwards failures.
        NumberConstraint tmpConstraint = new NumberConstraint(SizeJudge.Area);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the target size's height in subsequent operations.
    /// </summary>
    /// <value>A <see cs="NumberConstraint"/> instance.</value>
    /// <copydocfrom cref="SizeJudge.Height"/>
    public INumberConstraint Height
    {
      get
      {
        NumberConstraint tmpConstraint = new NumberConstraint(SizeJudge.Height);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// The base judge.
    /// </summary>
    /// <value>SizeJudge that can judge sizes correctness.</value>
    protected SizeJudge SizeJudge
    {
      get { return _sizeJudge; }
    }
    #endregion

    #region - Public Methods -

    /// <summary>
    /// Expects that the target size instance is equal to a specified size instance.
    /// </summary>
    /// <param name="anExpectedWidth">An expected width value.</param>
    /// <param name="anExpectedHeight">An expected height value.</param>
    /// <exception cref="JudgementException">
    ///   The target size instance's width or height don't equals the expected size instance's width or height.
    /// </exception>
    /// <copyparamsfrom cref="Is(int, int)"/>
    /// <copydoc cref="SizeSpecifier.Is(int, int)"/>
    public virtual void Is(int anExpectedWidth, int anExpectedHeight)
    {
      // Integer sizes are widened to SizeF so every Is overload ends in one comparison, Is(SizeF).
      // For example, 3 and 4 become 3.0f and 4.0f.
      Is(new SizeF(anExpectedWidth, anExpectedHeight));
    }

    /// <summary>
    /// Expects that a target size instance's width and height are equal to a 
    /// specified size instance's width and height.
    /// </summary>
    /// <param name="anExpectedWidth">An expected width value.</param>
    /// <param name="anExpectedHeight">An expected height value.</param>
    /// <exception cref="JudgementException">
    /// The target size instance's width or height don't equals the expected size instance's width or height.
    /// </exception>
    public virtual void Is(float anExpectedWidth, float anExpectedHeight)
    {
      Is(new SizeF(anExpectedWidth, anExpectedHeight));
    }

    /// <summary>
    /// Expects that a target size instance's width and height are equal to a 
    /// specified size instance's width and height.
    /// </summary>
    /// <param name="anExpectedSize">A expected size.</param>
    /// <exception cref="JudgementException">
    /// The target size instance's width or height don't equals the expected size instance's width or height.
    /// </exception>
    public virtual void Is(Size anExpectedSize)
    {
      // Size is copied field by field into SizeF, so Is(Size) and Is(SizeF) always compare in the
      // same way.
      Is(new SizeF(anExpectedSize.Width, anExpectedSize.Height));
    }

    /// <copydoc cref="SizeSpecifier.Is(SizeF)" />
    public virtual void Is(SizeF anExpectedSizeF)
    {
      // The other Is overloads are virtual and route here, so an override of Is(SizeF) also
      // changes how they behave.
      if (!SizeJudge.Is(anExpectedSizeF))
        OnFailed();
    }

    /// <summary>
    /// Expects that a target size instance's width and height are not equal to a 
    /// specified size instance's width and height.
    /// </summary>
    /// <param name="aWidth">A prohibited width.</param>
    /// <param name="aHeight">A prohibited height.</param>
    /// <exception cref="JudgementException">
    ///   The target size instance's width or height equals the prohibited size instance's width or height.
    /// </exception>
    /// <copyparamsfrom cref="IsNot(int, int)"/>
    /// <copydoc cref="SizeSpecifier.IsNot(int, int)"/>
    public void IsNot(int aWidth, int aHeight)
    {
      // IsNot, unlike Is, passes the raw values straight to SizeJudge with no SizeF conversion.
      if (!SizeJudge.IsNot(aWidth, aHeight))
        OnFailed();
    }

    /// <summary>
    /// Expects that a target size instance's width and height are not equal to a 
    /// specified size instance's width and height.
    /// </summary>
    /// <param name="aWidth">A prohibited width.</param>
    /// <param name="aHeight">A prohibited height.</param>
    /// <exception cref="JudgementException">
    ///   The target size instance's width or height equals the prohibited size instance's width or height.
    /// </exception>
    /// <copydoc cref="SizeSpecifier.IsNot(float, float)"/>
    public void IsNot(float aWidth, float aHeight)
    {
      if (!SizeJudge.IsNot(aWidth, aHeight))
        OnFailed();
    }

    /// <summary>
    /// Expects that a target size instance's width and height are not equal to a 
    /// specified size instance's width and height.
    /// </summary>
    /// <param name="aProhibitedSize">A prohibited size.</param>
    /// <exception cref="JudgementException">
    ///   The target size instance's width or height equals the prohibited size instance's width or height.
    /// </exception>
    /// <copydoc cref="SizeSpecifier.IsNot(Size)"/>
    public void IsNot(Size aProhibitedSize)
    {
      if (!SizeJudge.IsNot(aProhibitedSize))
        OnFailed();
    }

    /// <summary>
    /// Expects that a target size instance's width and height are not equal to a 
    /// specified size instance's width and height.
    /// </summary>
    /// <param name="aProhibitedSize">A prohibited size.</param>
    /// <exception cref="JudgementException">
    ///   The target size instance's width or height equals the prohibited size instance's width or height.
    /// </exception>
    /// <copydoc cref="SizeSpecifier.IsNot(SizeF)"/>
    public void IsNot(SizeF aProhibitedSize)
    {
      if (!SizeJudge.IsNot(aProhibitedSize))
        OnFailed();
    }

    /// <summary>
    /// Gets a value indicating whether the target size instance's width and height
    /// is greater than -1.
    /// </summary>
    /// <exception cref="JudgementException">Width or height is less than -1.</exception>
    /// <copydocfrom cref="SizeJudge.WidthAndHeightIsGreaterThanMinus"/>
    public void WidthAndHeightIsGreaterThanMinus()
    {
      // The exact bound, and whether an edge value passes, is decided by SizeJudge rather than
      // here.
      if (!SizeJudge.WidthAndHeightIsGreaterThanMinus)
        OnFailed();
    }

    /// <summary>
    /// Gets a value indicating whether the target size instance's width and height
    /// is greater than 0.
    /// </summary>
    /// <exception cref="JudgementException">Width or height is less than 0.</exception>
    /// <copydocfrom cref="SizeJudge.WidthAndHeightIsGreaterThanZero"/>
    public virtual void WidthAndHeightIsGreaterThanZero()
    {
      if (!SizeJudge.WidthAndHeightIsGreaterThanZero)
        OnFailed();
    }
    #endregion

    #region - Fields -

    private readonly SizeJudge _sizeJudge;
    #endregion
  }
}
