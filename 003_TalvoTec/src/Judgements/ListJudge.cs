using System;
using System.Collections;
using System.Collections.Generic;
using TalvoTec.Core;
using TalvoTec.Framework;

namespace TalvoTec.Judgements
{
  /// <summary>
  /// This class is factory class for the judge which can judge whether
  /// the specified value is the correctness or not.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  public class ListJudge : ObjectJudge
  {
    #region - Constructors -

    /// <overloads>
    /// Initializes a new instance of the <b>ListJudge</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>ListJudge</b> class.
    /// </summary>
    /// <param name="aTargetList">
    /// List specifier's target expression.
    /// </param>
    /// <copydocfrom cref="ListJudge(IEnumerable, string)" />
    public ListJudge(IEnumerable aTargetList)
      : this(aTargetList, string.Empty)
    { }

    /// <summary>
    /// Initializes a new instance of the <b>ListJudge</b> class.
    /// </summary>
    /// <param name="aTargetList">
    /// List specifier's target expression.
    /// </param>
    /// <param name="aTargetName">
    /// This value is property TargetName's value.
    /// </param>
    public ListJudge(IEnumerable aTargetList, string aTargetName)
      : base(aTargetList, aTargetName)
    {
      // Items are copied once at construction, so later changes to the source do not affect
      // judgements. A lazy or endless sequence is enumerated fully here.
      if (aTargetList != null)
      {
        _targetList = new ListModel<object>();

        foreach (object obj in aTargetList)
          _targetList.Add(obj);
      }
      else
        _targetList = null;
    }
    
    /// <overloads>
    /// Initializes a new instance of the <b>ListJudge</b> class.
    /// </overloads>
    /// <summary>
    /// Initializes a new instance of the <b>ListJudge</b> class.
    /// </summary>
    /// <remarks>
    /// This constructor is for internal use only.
    /// </remarks>
    /// <param name="aListObject">List object.</param>
    /// <copydocfrom cref="ListJudge(IEnumerable, string)" />
    public ListJudge(object aListObject, string aTargetName)
      : base(aListObject, aTargetName)
    {
      // Builds the item list from a plain object through ListUtility.ConvertToGenericList.
      if (aListObject != null)
        _targetList = new ListModel<object>(ListUtility.ConvertToGenericList(aListObject));
      else
        _targetList = null;
    }
    
    /// <overloads>
    /// Initializes a new instance of the <b>ListJudge</b> class.
    /// </overloads>
    /// <copydocfrom cref="ListJudge(IEnumerable, string)" />
    internal ListJudge(string aTargetName)
      : this((IEnumerable)null, aTargetName)
    { }

    #endregion

    #region - Properties -

    /// <summary>
    /// Gets a new instance that can judge a correctness
    /// of the target list's count.
    /// </summary>
    /// <value>NumberConstraint instance</value>
    /// <copydocfrom cref="ListJudge.Count"/>
    public NumberJudge Count
    {
      get
      {
        NumberJudge tmpJudge = null;
        // A null list gives a NumberJudge with no value, so Count checks on null fail through that
        // judge.
        if (IsNull)
          tmpJudge = new NumberJudge(TargetName);
        else
          tmpJudge = new NumberJudge(TargetList.Count, TargetName);

        BindFailedInfoChangedEvent(tmpJudge, "Count");

        return tmpJudge;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance has a items or not.
    /// </summary>
    /// <value>
    ///   true if the target list instance has a items; otherwise false.
    /// </value>
    /// <copydocfrom cref="ListJudge.HasItem"/>
    public bool HasItem
    {
      get
      {
        if (IsNull || !TargetList.HasItem)
        {
          OnFailedInfoChanged("has item");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance
    /// has a items or not.
    /// </summary>
    /// <value>
    /// true if the target list instance has a items; otherwise false.
    /// </value>
    public bool HasNotItem
    {
      get
      {
        // Calls HasItem, which on a non-empty list also records "has item" before "has not item"
        // replaces it.
        if (IsNull || HasItem)
        {
          OnFailedInfoChanged("has not item");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance
    /// is empty or not.
    /// </summary>
    /// <value>true if the target list instance is empty; otherwise true.</value>
    /// <copydocfrom cref="ListJudge.IsEmpty"/>
    public bool IsEmpty
    {
      get
      {
        // Built on HasNotItem, so empty means "not null and has no items". Several messages are
        // written on the way, and the last is "empty".
        if (IsNull || !HasNotItem)
        {
          OnFailedInfoChanged("empty");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance
    /// is not empty or not.
    /// </summary>
    /// <value>
    /// true if the target list instance is not empty; otherwise false.
    /// </value>
    /// <copydocfrom cref="ListJudge.IsNotEmpty"/>
    public bool IsNotEmpty
    {
      get
      {
        if (IsNull || !HasItem)
        {
          OnFailedInfoChanged("not empty");

          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance's
    /// items is unique or not.
    /// </summary>
    /// <value>
    ///   true if the target list instance's items is number; otherwise false.
    /// </value>
    /// <copydocfrom cref="ListJudge.ItemsUnique"/>
    public bool ItemsUnique
    {
      get
      {
        if (IsNull)
        {
          OnFailedInfoChanged("items unique");

          return false;
        }

        // Contains on ArrayList uses Equals, and two null items count as duplicates. The check is
        // quadratic: n items need up to n*(n-1)/2 comparisons.
        System.Collections.ArrayList tmpList = new System.Collections.ArrayList();
        
        foreach (object tmpCurrent in TargetList)
        {
          if (tmpList.Contains(tmpCurrent))
          {
            OnFailedInfoChanged("items unique");

            return false;
          }

          tmpList.Add(tmpCurrent);
        }

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance's
    /// items is created or not.
    /// </summary>
    /// <value>
    ///   true if the target list instance's items is created; otherwise false.
    /// </value>
    public bool ItemsInstanceCreated
    {
      get
      {
        if (IsNull)
        {
          OnFailedInfoChanged("items instance created");

          return false;
        }

        foreach (object tmpCurrent in TargetList)
        {
          if (tmpCurrent == null)
          {
            OnFailedInfoChanged("items instance created");

            return false;
          }
        }

        return true;
      }
    }

    internal ListModel<object> TargetList
    {
      get { return _targetList; }
    }
    #endregion

    #region - Public Methods -

    /// <overloads>
    /// Gets a value indicating whether the target list instance is a subset of the
    /// source list instance or not.
    /// </overloads>
    /// <summary>
    /// Gets a value indicating whether the target list instance is a subset of the
    /// source list instance or not.
    /// </summary>
    /// <param name="aSourceList">
    /// A source list instance to use to judge a correctness against
    /// the target list instance.
    /// </param>
    /// <returns>
    /// true if the target list instance is a subset of the source list instance,
    /// otherwise false.
    /// </returns>
    public bool IsSubsetOf(IEnumerable aSourceList)
    {
      // A null argument is reported through Expects.ForArgument.
      Expects.ForArgument.That(aSourceList, "aSourceList").IsNotNull();

      // The non-generic list is copied into a ListModel and then passed to the generic overload.
      return IsSubsetOf(ListModel<object>.CreateList(aSourceList));
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance is a subset of the
    /// source list instance or not.
    /// </summary>
    /// <param name="aSourceList">
    /// A source list instance to use to judge a correctness against
    /// the target list instance.
    /// </param>
    /// <returns>
    /// true if the target list instance is a subset of the source list instance,
    /// otherwise false.
    /// </returns>
    public bool IsSubsetOf(IEnumerable<object> aSourceList)
    {
      Expects.ForArgument.That(aSourceList, "aSourceList").IsNotNull();

      if (IsNull)
      {
        OnFailedInfoChanged(CreateExpectedMessage("subset of", aSourceList));

        return false;
      }

      ListModel<object> tmpSourceList = new ListModel<object>(aSourceList);

      // Duplicates are not counted: [1,1] is a subset of [1]. An empty target is a subset of any
      // list.
      foreach (object item in TargetList)
      {
        if (tmpSourceList.Contains(item) == false)
        {
          OnFailedInfoChanged(CreateExpectedMessage("subset of", aSourceList));

          return false;
        }
      }

      return true;
    }

    /// <overloads>
    /// Gets a value indicating whether the target list instance is equivalent to a
    /// prohibited list instance or not.
    /// </overloads>
    /// <summary>
    /// Gets a value indicating whether the target list instance is equivalent to a
    /// prohibited list instance or not.
    /// </summary>
    /// <param name="anExpectedList">An expected list instance.</param>
    /// <returns>
    /// true if the target list instance is equivalent to an expected list instance,
    /// otherwise false.
    /// </returns>
    public bool IsEquivalentTo(IEnumerable anExpectedList)
    {
      // The argument check uses InstanceIsCreated here, while the generic overload uses IsNotNull.
      Expects.ForArgument.That(anExpectedList, "anExpectedList").InstanceIsCreated();

      if (IsNull)
      {
        OnFailedInfoChanged(CreateExpectedMessage("equivalent to", anExpectedList));

        return false;
      }

      ListModel<object> expectedList = ListModel<object>.CreateList(anExpectedList);

      // Equal counts together with one-way containment: [1,1,2] and [1,2,2] both have count 3 and
      // pass, even though their multiplicities differ.
      if (TargetList.Count != expectedList.Count)
      {
        OnFailedInfoChanged(CreateExpectedMessage("equivalent to", anExpectedList));

        return false;
      }

      foreach (object item in TargetList)
      {
        if (expectedList.Contains(item) == false)
        {
          OnFailedInfoChanged(CreateExpectedMessage("equivalent to", anExpectedList));

          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance is equivalent to a
    /// prohibited list instance or not.
    /// </summary>
    /// <param name="anExpectedList">An expected list instance.</param>
    /// <returns>
    /// true if the target list instance is equivalent to an expected list instance,
    /// otherwise false.
    /// </returns>
    public bool IsEquivalentTo(IEnumerable<object> anExpectedList)
    {
      Expects.ForArgument.That(anExpectedList, "anExpectedList").IsNotNull();

      ListModel<object> tmpExpectedList = new ListModel<object>(anExpectedList);

      // The order matters: IsNull is tested first, so TargetList.Count is never read when the list
      // is null.
      if (IsNull || TargetList.Count != tmpExpectedList.Count)
      {
        OnFailedInfoChanged(CreateExpectedMessage("equivalent to", tmpExpectedList));

        return false;
      }

      foreach (object tmpCurrent in TargetList)
      {
        if (tmpExpectedList.Contains(tmpCurrent) == false)
        {
          OnFailedInfoChanged(CreateExpectedMessage("equivalent to", tmpExpectedList));

          return false;
        }
      }

      return true;
    }

    /// <overloads>
    /// Gets a value indicating whether the target list instance is not a subset of the
    /// source list instance or not.
    /// </overloads>
    /// <summary>
    /// Gets a value indicating whether the target list instance is not a subset of the
    /// source list instance or not.
    /// </summary>
    /// <param name="aSourceList">
    /// A source list instance to use to judge a correctness against
    /// the target list instance.
    /// </param>
    /// <returns>
    /// false if the target list instance is a subset of the source list instance,
    /// otherwise true.
    /// </returns>
    public bool IsNotSubsetOf(IEnumerable aSourceList)
    {
      Expects.ForArgument.That(aSourceList, "aSourceList").IsNotNull();

      return IsNotSubsetOf(ListModel<object>.CreateList(aSourceList));
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance is not a subset
    /// of the source list instance or not.
    /// </summary>
    /// <param name="aSourceList">
    /// A source list instance to use to judge a correctness against
    /// the target list instance.
    /// </param>
    /// <returns>
    /// false if the target list instance is a subset of the source list instance,
    /// otherwise true.
    /// </returns>
    public bool IsNotSubsetOf(IEnumerable<object> aSourceList)
    {
      Expects.ForArgument.That(aSourceList, "aSourceList").IsNotNull();

      // IsSubsetOf raises its own failure message first, and "not subset of" then replaces it.
      if (IsNull || IsSubsetOf(aSourceList))
      {
        OnFailedInfoChanged(CreateExpectedMessage("not subset of", aSourceList));

        return false;
      }

      return true;
    }

    /// <overloads>
    /// Gets a value indicating whether the target list instance is not equivalent to
    /// the source list instance or not.
    /// </overloads>
    /// <summary>
    /// Gets a value indicating whether the target list instance is not equivalent to
    /// the source list instance or not.
    /// </summary>
    /// <param name="aList">
    /// A source list instance to use to judge a correctness against
    /// the target list instance.
    /// </param>
    /// <returns>
    /// false if the target list instance is equivalent to
    /// the source list instance, otherwise true.
    /// </returns>
    public bool IsNotEquivalentTo(IEnumerable aList)
    {
      // Unlike the other non-generic overloads there is no argument check; a null list goes
      // straight to CreateList.
      return IsNotEquivalentTo(ListModel<object>.CreateList(aList));
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance is not equivalent to
    /// the source list instance or not.
    /// </summary>
    /// <param name="aList">
    /// A source list instance to use to judge a correctness against
    /// the target list instance.
    /// </param>
    /// <returns>
    /// false if the target list instance is equivalent to
    /// the source list instance, otherwise true.
    /// </returns>
    public bool IsNotEquivalentTo(IEnumerable<object> aList)
    {
      if (IsNull || IsEquivalentTo(aList))
      {
        OnFailedInfoChanged(CreateExpectedMessage("not equivalent to", aList));

        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance contains
    /// a specified object or not.
    /// </summary>
    /// <param name="anExpectedObject">
    /// Object that target list instance is expectes to contain.
    /// </param>
    /// <returns>
    /// true if the target list instance has an expected object or not; otherwise false.
    /// </returns>
    /// <copydocfrom cref="ListJudge.Contains"/>
    public bool Contains(object anExpectedObject)
    {
      if (IsNull || !TargetList.Contains(anExpectedObject))
      {
        OnFailedInfoChanged(CreateExpectedMessage("contains", anExpectedObject));

        return false;
      }

      return true;
    }

    /// <overloads>
    /// Gets a value indicating whether the target list instance contains
    /// all specified objects or not.
    /// </overloads>
    /// <summary>
    /// Gets a value indicating whether the target list instance contains
    /// all specified objects or not.
    /// </summary>
    /// <param name="anExpectedList">
    /// List that target list instance is expectes to contains.
    /// </param>
    /// <returns>
    /// true if the target list instance contains all expected list objects;
    /// otherwise false.
    /// </returns>
    public bool ContainsAll(IEnumerable anExpectedList)
    {
      // Uses Expects.That rather than Expects.ForArgument.That, unlike the sibling methods.
      Expects.That(anExpectedList, "anExpectedList").IsNotNull();

      return ContainsAll(ListModel<object>.CreateList(anExpectedList));
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance contains all
    /// specified objects or not.
    /// </summary>
    /// <param name="anExpectedList">
    /// List that target list instance is expectes to contains.
    /// </param>
    /// <returns>
    /// true if the target list instance contains all expected list objects;
    /// otherwise false.
    /// </returns>
    public bool ContainsAll(IEnumerable<object> anExpectedList)
    {
      Expects.ForArgument.That(anExpectedList, "anExpectedList").IsNotNull();

      if (IsNull)
      {
        // The message text ends in a trailing space here but not in the loop below.
        OnFailedInfoChanged(CreateExpectedMessage("contains all ", anExpectedList));

        return false;
      }

      // An empty expected list always passes when the target is not null.
      foreach (object item in anExpectedList)
      {
        if (TargetList.Contains(item) == false)
        {
          OnFailedInfoChanged(CreateExpectedMessage("contains all", anExpectedList));

          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance does not contain
    /// specified object or not.
    /// </summary>
    /// <param name="aProhibitedObject">
    /// Object that target list instance is prohibited to contains.
    /// </param>
    /// <returns>
    /// true if the target list instance does not an prohibited object;
    /// otherwise false.
    /// </returns>
    public virtual bool NotContains(object aProhibitedObject)
    {
      if (IsNull || TargetList.Contains(aProhibitedObject))
      {
        OnFailedInfoChanged(CreateExpectedMessage("not contains", aProhibitedObject));
        return false;
      }

      return true;
    }

    /// <overloads>
    /// Gets a value indicating whether the target list instance does not contain
    /// all specified objects or not.
    /// </overloads>
    /// <summary>
    /// Gets a value indicating whether the target list instance does not contain
    /// all specified objects or not.
    /// </summary>
    /// <param name="aProhibitedList">
    /// List that target list instance is prohibited to contains.
    /// </param>
    /// <returns>
    /// true if the target list instance contains all expected list objects;
    /// otherwise false.
    /// </returns>
    public virtual bool NotContainsAll(IEnumerable aProhibitedList)
    {
      Expects.ForArgument.That(aProhibitedList, "aProhibitedList").InstanceIsCreated();

      return NotContainsAll(ListModel<object>.CreateList(aProhibitedList));
    }

    /// <summary>
    /// Gets a value indicating whether the target list instance does not contain
    /// all specified objects or not.
    /// </summary>
    /// <param name="aProhibitedList">
    /// List that target list instance is prohibited to contains.
    /// </param>
    /// <returns>
    /// true if the target list instance contains all expected list objects;
    /// otherwise false.
    /// </returns>
    public bool NotContainsAll(IEnumerable<object> aProhibitedList)
    {
      Expects.ForArgument.That(aProhibitedList, "aProhibitedList").IsNotNull();

      if (IsNull)
      {
        OnFailedInfoChanged(CreateExpectedMessage("not contains all ", aProhibitedList));

        return false;
      }

      // Fails if any single prohibited item is present, so an empty prohibited list always passes.
      foreach (object item in aProhibitedList)
      {
        if (TargetList.Contains(item))
        {
          OnFailedInfoChanged(CreateExpectedMessage("not contains all", aProhibitedList));

          return false;
        }
      }

      return true;
    }
    #endregion

    #region - Fields -

    private readonly ListModel<object> _targetList;
    #endregion
  }
}
