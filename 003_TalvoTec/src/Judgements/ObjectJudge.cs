using System;
using System.Collections.Generic;
using TalvoTec.Core;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// This class is factory class for the judge which can judge whether
  /// the specified value is the correctness or not.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class ObjectJudge
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the <b>ObjectJudge</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>ObjectJudge</b>
    /// class.
    /// </summary>
    /// <param name="aTargetObject">
    /// A target object to use judge.
    /// </param>
    /// <copydocfrom cref="ObjectJudge(object, string)"/>
    public ObjectJudge(object aTargetObject)
      : this(aTargetObject, string.Empty)
    { }

    /// <summary>
    /// Initializes a new instance of the <b>ObjectJudge</b>
    /// class.
    /// </summary>
    /// <param name="aTargetObject">
    /// A target object to use judge.
    /// </param>
    /// <param name="aTargetName">
    /// This value is property TargetName's value.
    /// </param>
    public ObjectJudge(object aTargetObject, string aTargetName)
    {
      // The target is held as given and not copied, so a mutable target is judged in whatever
      // state it has at the time of each check.
      _targetObject = aTargetObject;
      _targetName = aTargetName;
      // FailedInfo is created once and reused, so every failed check overwrites ExpectedMessage in
      // that same object.
      _failedInfo = new JudgementFailedInfo(TargetName, TargetObject);
    }

    #endregion

    #region - Properties -

    /// <summary>
    /// Gets information about the correctness of the expected values.
    /// </summary>
    /// <value>FailedInfo value which is used in judge operation.</value>
    public virtual JudgementFailedInfo FailedInfo
    {
      get { return _failedInfo; }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the returned value from the target object's ToString method in
    /// subsequent operations.
    /// </summary>
    /// <value>An <see cs="StringJudge"/> instance.</value>
    public virtual StringJudge Strings
    {
      get
      {
        StringJudge tmpJudge = null;
        // A null target gives a StringJudge over null rather than calling ToString on it; the
        // target is tested directly, as IsNull would record a "null" failure when it is not.
        if (TargetObject == null)
          tmpJudge = new StringJudge(null, TargetName);
        else
          tmpJudge = new StringJudge(TargetObject.ToString(), TargetName);

        // The member judge is linked to this one, and "Strings" is appended to its detail path.
        BindFailedInfoChangedEvent(tmpJudge, "Strings");

        return tmpJudge;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the returned value from the target object's GetHashCode method in
    /// subsequent operations.
    /// </summary>
    /// <value>An <see cs="NumberJudge"/> instance.</value>
    public virtual NumberJudge HashCode
    {
      get
      {
        NumberJudge tmpJudge = null;
        if (TargetObject == null)
          tmpJudge = new NumberJudge(TargetName);
        else
          tmpJudge = new NumberJudge(TargetObject.GetHashCode(), TargetName);

        BindFailedInfoChangedEvent(tmpJudge, "HashCode");

        return tmpJudge;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the returned value from the target object's GetType method in
    /// subsequent operations.
    /// </summary>
    /// <value>An <see cs="TypeJudge"/> instance.</value>
    public virtual TypeJudge Type
    {
      get
      {
        TypeJudge tmpJudge = null;
        if (TargetObject == null)
          tmpJudge = new TypeJudge(TargetName);
        else
          tmpJudge = new TypeJudge(TargetObject.GetType(), TargetName);

        BindFailedInfoChangedEvent(tmpJudge, "Type");

        return tmpJudge;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target object instance is null or not.
    /// </summary>
    /// <value>true if the target object instance is null; otherwise false.</value>
    public virtual bool IsNull
    {
      get
      {
        // Any read of IsNull on a non-null target writes "null" into FailedInfo, even when the
        // caller only branches on it; later checks overwrite that text.
        if (TargetObject != null)
        {
          OnFailedInfoChanged("null");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target object instance is null or not.
    /// </summary>
    /// <value>true if the target object instance is not null; otherwise false.</value>
    public virtual bool IsNotNull
    {
      get
      {
        if (TargetObject == null)
        {
          OnFailedInfoChanged("not null");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target object instance is created or not.
    /// </summary>
    /// <value>true if the target object instance is created; otherwise false.</value>
    public virtual bool IsCreated
    {
      get
      {
        if (TargetObject == null)
        {
          OnFailedInfoChanged("is created");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target object instance is created or not.
    /// </summary>
    /// <value>true if the target object instance is created; otherwise false.</value>
    public virtual bool InstanceIsCreated
    {
      get
      {
        // Going through IsNotNull, a null target writes "not null" first, and "instance is
        // created" then replaces it.
        if (!IsNotNull)
        {
          OnFailedInfoChanged("instance is created");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// False in judges made by Judges, so they skip message building and event raising and act as
    /// plain predicates.
    /// </summary>
    internal bool AllowFailedInfoChangedEvent
    {
      get { return _allowFailedInfoChangedEvent; }
      set { _allowFailedInfoChangedEvent = value; }
    }

    #endregion

    #region - Protected Properties -

    /// <summary>
    /// Gets a target object when this instance is constructed.
    /// </summary>
    /// <value>A target object this instance has.</value>
    protected object TargetObject
    {
      get { return _targetObject; }
    }

    /// <summary>
    /// Gets a target name when this instance is constructed.
    /// </summary>
    /// <value>A target name.</value>
    protected string TargetName
    {
      get { return _targetName; }
    }

    #endregion

    #region - Public Methods -

    /// <summary>
    /// Gets whether o equals the target object's value or not.
    /// </summary>
    /// <param name="anExpectedObject">
    /// An expected object.
    /// </param>
    /// <returns>
    /// true if an expected object is equal to a target object;
    /// otherwise false.
    /// </returns>
    public virtual bool Is(object anExpectedObject)
    {
      // object.Equals treats two nulls as equal and otherwise calls the target's Equals.
      if (!object.Equals(TargetObject, anExpectedObject))
      {
        OnFailedInfoChanged(CreateExpectedMessage(anExpectedObject));

        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets whether o equals the target object's value or not.
    /// </summary>
    /// <param name="aProhibitedObject">
    /// A prohibited object.
    /// </param>
    /// <returns>
    /// false if an expected object is equal to a target object;
    /// otherwise true.
    /// </returns>
    public virtual bool IsNot(object aProhibitedObject)
    {
      if (object.Equals(TargetObject, aProhibitedObject))
      {
        OnFailedInfoChanged(CreateExpectedMessage("not", aProhibitedObject));

        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets a value a value indicating whether the target object instance
    /// is a specified object instance.
    /// </summary>
    /// <param name="anExpectedObject">An expected object.</param>
    /// <returns>
    /// true if the target object instance is an expected object instance;
    /// otherwise false.
    /// </returns>
    public virtual bool ReferenceIs(object anExpectedObject)
    {
      // This checks identity only, so two separately boxed copies of one value type are never the
      // same reference.
      if (!object.ReferenceEquals(TargetObject, anExpectedObject))
      {
        OnFailedInfoChanged(CreateExpectedMessage("reference is", anExpectedObject));

        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets a value a value indicating whether the target object instance
    /// is a specified object instance.
    /// </summary>
    /// <param name="aProhibitedObject">A prohibited object.</param>
    /// <returns>
    /// false if the target object instance is an prohibited object instance ;
    /// otherwise true.
    /// </returns>
    public virtual bool ReferenceIsNot(object aProhibitedObject)
    {
      if (object.ReferenceEquals(TargetObject, aProhibitedObject))
      {
        OnFailedInfoChanged(CreateExpectedMessage("reference is not", aProhibitedObject));

        return false;
      }

      return true;
    }
    #endregion

    #region - Protected Methods -

    /// <summary>
    /// Create an expected information messages.
    /// </summary>
    /// <param name="anExpectedObject">
    /// An expected object.
    /// </param>
    /// <returns>
    /// A created message.
    /// </returns>
    protected string CreateExpectedMessage(object anExpectedObject)
    {
      return CreateExpectedMessage(string.Empty, anExpectedObject);
    }

    /// <summary>
    /// Create an expected information messages.
    /// </summary>
    /// <param name="aMessagePrefix">A message prefix.</param>
    /// <param name="anExpectedObject">An expected object.</param>
    /// <returns>A created message.</returns>
    protected string CreateExpectedMessage(string aMessagePrefix, object anExpectedObject)
    {
      // An empty message is returned when events are off, so message formatting is skipped for
      // plain yes or no use.
      if (!AllowFailedInfoChangedEvent)
        return string.Empty;

      return JudgementFailedInfo.CreateExpectedMessage(aMessagePrefix, anExpectedObject);
    }

    /// <summary>
    /// Binds the event that occures when judgement is failed.
    /// </summary>
    /// <param name="aMemberJudge">
    /// ConstraintFailedEvent is bound to this instance.
    /// </param>
    /// <param name="aMemberName">
    /// Target member's name.
    /// </param>
    protected void BindFailedInfoChangedEvent(ObjectJudge aMemberJudge, string aMemberName)
    {
      // The member inherits this judge's setting, so a silent judge makes silent children.
      aMemberJudge.AllowFailedInfoChangedEvent = AllowFailedInfoChangedEvent;

      if (!AllowFailedInfoChangedEvent)
        return;

      // The parent's detail path comes first, then this member name. For example, a path of
      // Strings then Count gives ["Strings", "Count"].
      aMemberJudge.FailedInfo.DetailNames.AddRange(FailedInfo.DetailNames);
      aMemberJudge.FailedInfo.DetailNames.Add(aMemberName);

      aMemberJudge.FailedInfoChanged +=
        delegate(object sender, JudgementFailedEventArgs e)
        {
          // The child's failure info is copied into this judge first, and then raised upward, so
          // each ancestor holds the innermost message.
          FailedInfo.Apply(e.FailedInfo);

          OnFailedInfoChanged(e);
        };
    }

    /// <summary>
    /// Raise the event by using FailedInfo value.
    /// </summary>
    /// <param name="aMessage">
    /// Set ExpectedMessage property.
    /// </param>
    protected void OnFailedInfoChanged(string aMessage)
    {
      if (!AllowFailedInfoChangedEvent)
        return;

      // Written before raising, so handlers and later readers of FailedInfo see this message.
      FailedInfo.ExpectedMessage = aMessage;

      OnFailedInfoChanged(new JudgementFailedEventArgs(FailedInfo));
    }

    #endregion

    #region - Events -

    internal event EventHandler<JudgementFailedEventArgs> FailedInfoChanged
    {
      [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add { _failedInfoChanged += value; }
      [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { _failedInfoChanged -= value; }
    }

    #endregion

    #region - Private Methods -

    private void OnFailedInfoChanged(JudgementFailedEventArgs anEventArgs)
    {
      // The field is read twice without a local copy; a handler removed between the two reads
      // leaves a null call.
      if (_failedInfoChanged != null)
        _failedInfoChanged(this, anEventArgs);
    }

    #endregion

    #region - Fields -

    private EventHandler<JudgementFailedEventArgs> _failedInfoChanged;

    private readonly JudgementFailedInfo _failedInfo;
    private readonly object _targetObject;
    private readonly string _targetName = string.Empty;

    private bool _allowFailedInfoChangedEvent = true;

    #endregion
  }
}
