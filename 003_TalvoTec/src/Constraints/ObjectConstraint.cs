using System;
using TalvoTec.Judgements;


namespace TalvoTec.Constraints
{
  /// <summary>
  /// ObjectSpecifier is an object that can accept one specified object.
  /// </summary>
  public class ObjectConstraint : IObjectConstraint
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the <b>ObjectConstraint</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>ObjectConstraint</b> class
    /// that can judge the correctness of a target object against a specified
    /// object.
    /// </summary>
    /// <param name="aTargetObject">A target object to check it.</param>
    /// <param name="aTargetName">
    /// A parameter name for providing more information in an Exception object.
    /// </param>
    /// <copydocfrom cref="Judge(object)"/>
    public ObjectConstraint(object aTargetObject, string aTargetName)
      : this(new ObjectJudge(aTargetObject, aTargetName))
    { }

    /// <summary>
    /// Shares the judge given by the caller, so any member constraint built from it reports into
    /// this judge's FailedInfo.
    /// </summary>
    internal ObjectConstraint(ObjectJudge aJudge)
    {
      _objectJudge = aJudge;
    }

    #endregion

    #region - Properties -

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the returned value from the target object's GetHashCode method in
    /// subsequent operations.
    /// </summary>
    /// <value>A <see cs="NumberConstraint"/> instance.</value>
    /// <copydocfrom cref="ObjectJudge.HashCode"/>
    public INumberConstraint HashCodes
    {
      // A new constraint is created on each read, so handlers bound to one read are not seen by
      // the next.
      get
      {
        NumberConstraint tmpConstraint = new NumberConstraint(ObjectJudge.HashCode);
        // The child's Failed event is forwarded to this instance's Failed event, so a failure deep
        // in a chain reaches the handlers bound at the top.
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the returned value from the target object's ToString method in
    /// subsequent operations.
    /// </summary>
    /// <value>A <see cs="StringConstraint"/> instance.</value>
    /// <copydocfrom cref="ObjectJudge.Strings"/>
    public IStringConstraint Strings
    {
      // The string judge is built from ToString of the target, or from null when the target is
      // null, so reading this property never calls ToString on null.
      get
      {
        StringConstraint tmpConstraint = new StringConstraint(ObjectJudge.Strings);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    /// <summary>
    /// Gets a new instance that can judge the correctness
    /// of the returned value from the target object's GetType method in
    /// subsequent operations.
    /// </summary>
    /// <value>A <see cs="TypeConstraint"/> instance.</value>
    /// <copydocfrom cref="ObjectJudge.Type"/>
    public ITypeConstraint Type
    {
      get
      {
        // A null target yields a TypeJudge with no type, and its failures are forwarded through
        // BindFailedEvent like the other members.
        TypeConstraint tmpConstraint = new TypeConstraint(ObjectJudge.Type);
        BindFailedEvent(tmpConstraint);

        return tmpConstraint;
      }
    }

    private ObjectJudge ObjectJudge
    {
      get { return _objectJudge; }
    }
    #endregion

    #region - Public Method -

    /// <summary>
    /// Expects that the target object value is equal to the expected object value.
    /// </summary>
    /// <param name="anExpectedObject">
    /// An expected object.
    /// </param>
    /// <exception cref="JudgementException">
    /// The object instance is not equal to the expected object instance.
    /// </exception>
    /// <copydocfrom cref="ObjectJudge.Is"/>
    public void Is(object anExpectedObject)
    {
      // Failures are reported by raising Failed; no exception is thrown here, so without a handler
      // a failed check is silent.
      if (!ObjectJudge.Is(anExpectedObject))
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object value is not equal to the introhibited
    /// object value.
    /// </summary>
    /// <param name="aProhibitedObject">
    /// A prohibited object.
    /// </param>
    /// <exception cref="JudgementException">
    ///   The target object instance equals the prohibited object instance.
    /// </exception>
    /// <copydocfrom cref="ObjectJudge.IsNot"/>
    public void IsNot(object aProhibitedObject)
    {
      if (!ObjectJudge.IsNot(aProhibitedObject))
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object instance is null.
    /// </summary>
    /// <exception cref="JudgementException">
    ///   The target object instance is not null.
    /// </exception>
    /// <copydocfrom cref="ObjectJudge.IsNull"/>
    public void IsNull()
    {
      // IsNull has the side effect of writing "null" into FailedInfo when the target is not null,
      // before OnFailed reads it.
      if (!ObjectJudge.IsNull)
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object instance is not null.
    /// </summary>
    /// <exception cref="JudgementException">
    /// The target object instance is null.
    /// </exception>
    /// <copydocfrom cref="ObjectJudge.IsNotNull"/>
    public void IsNotNull()
    {
      if (!ObjectJudge.IsNotNull)
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object instance is created.
    /// </summary>
    /// <copydocfrom cref="ObjectJudge.IsCreated"/>
    public void IsCreated()
    {
      if (!ObjectJudge.IsCreated)
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object instance is created.
    /// </summary>
    /// <copydocfrom cref="ObjectJudge.InstanceIsCreated"/>
    public void InstanceIsCreated()
    {
      // Unlike IsCreated, the judge checks through IsNotNull, which first records "not null" and
      // is then overwritten by "instance is created".
      if (!ObjectJudge.InstanceIsCreated)
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object instance is a specified object instance..
    /// </summary>
    /// <param name="anExpectedObject">An expected object.</param>
    /// <exception cref="JudgementException">
    ///   The target object instance is not a specified object instance..
    /// </exception>
    /// <copydocfrom cref="ObjectJudge.ReferenceIs"/>
    public void ReferenceIs(object anExpectedObject)
    {
      if (!ObjectJudge.ReferenceIs(anExpectedObject))
        OnFailed();
    }

    /// <summary>
    /// Expects that the target object instance is a prohibited object instance..
    /// </summary>
    /// <param name="aProhibitedObject">A prohibited object.</param>
    /// <exception cref="JudgementException">
    ///   The target object instance is a prohibited object instance..
    /// </exception>
    /// <copydocfrom cref="ObjectJudge.ReferenceIsNot"/>
    public void ReferenceIsNot(object aProhibitedObject)
    {
      if (!ObjectJudge.ReferenceIsNot(aProhibitedObject))
        OnFailed();
    }
    #endregion

    #region - Protected Methods -

    /// <summary>
    /// Binds the event that occures when the target object is not
    /// an expected object.
    /// </summary>
    /// <param name="aConstraint">
    /// Binds a event toward this instance.
    /// </param>
    /// <exception cref="JudgementException">
    ///   When the target object instance is not a specified object instance.
    /// </exception>
    protected void BindFailedEvent(ObjectConstraint aConstraint)
    {
      // The handler holds a reference to this instance, so a child constraint keeps its parent
      // alive for as long as the child lives.
      aConstraint.Failed += delegate(object sender, JudgementFailedEventArgs e)
        { OnFailed(e); };
    }

    /// <summary>
    /// Judge the correctness of the target object against a specified object,
    /// inform that judgement is failed.
    /// </summary>
    protected void OnFailed()
    {
      // FailedInfo is one shared object per judge, so the message carried here is whatever the
      // last failed check wrote.
      OnFailed(new JudgementFailedEventArgs(ObjectJudge.FailedInfo));
    }
    #endregion

    #region - Events -

    /// <summary>
    /// Occurs after judge and judgement is failed.
    /// </summary>
    /// <value>
    /// Assign the event handler which receives the event.
    /// </value>
    public event EventHandler<JudgementFailedEventArgs> Failed
    {
      // Synchronized locks on this instance, so adding and removing handlers is serialized, but
      // raising the event is not.
      [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add { _failed += value; }
      [System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { _failed -= value; }
    }
    #endregion

    #region - Private Methods -

    private void OnFailed(JudgementFailedEventArgs anEventArgs)
    {
      // The field is read twice without a local copy, so a handler removed on another thread
      // between the check and the call can cause a null call.
      if (_failed != null)
        _failed(this, anEventArgs);
    }
    #endregion

    #region - Field -

    private EventHandler<JudgementFailedEventArgs> _failed;
    private readonly ObjectJudge _objectJudge;
    #endregion
  }
}
