/*
 * Implements every member of IArrayConstraint, including the list and object constraint members,
 * as a no-op. Each void check has an empty body, so it never reaches a failure path. Each property
 * that would open a nested constraint returns the shared Instance of another Null*Constraint
 * class. The constructor is private, so the static Instance field is the only object of this type
 * and all callers share it. The object holds no target and no state, so one caller's calls cannot
 * change what another caller sees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// <see cref="Array"/>参照に対する制約を行いません。
    /// </summary>
    /// <seealso cref="ArrayConstraint"/>
    /// <changeLog>
    ///		<change v="1.0.0.0" day="2005/12/24">新規作成。</change>
    /// </changeLog>
    public class NullArrayConstraint : IArrayConstraint
    {

        #region Constructor

        /// <summary>
        /// NullArrayConstraintのインスタンスを作成します。
        /// </summary>
        private NullArrayConstraint()
        {
        }

        #endregion

        #region Implementation of IArrayConstraint

        /// <summary>
        /// Returns the shared NullStringConstraint.Instance instead of building a string
        /// constraint, so anything chained after Strings goes to that one object and nothing new is
        /// created per access.
        /// </summary>
        public IStringConstraint Strings
        {
            get { return NullStringConstraint.Instance; }
        }

        public void HasItem()
        {
        }

        public void HasNotItem()
        {
        }

        public void IsNotEmpty()
        {
        }

        public void IsEmpty()
        {
        }

        /// <summary>
        /// The IEnumerable and IEnumerable&lt;object&gt; overloads are both empty, so it does not
        /// matter which one overload resolution picks; for a string[] argument it is the
        /// IEnumerable&lt;object&gt; one, through covariance.
        /// </summary>
        public void IsSubsetOf(IEnumerable aSourceList)
        {
        }

        public void IsSubsetOf(IEnumerable<object> aSourceList)
        {
        }

        public void IsNotSubsetOf(IEnumerable aSourceList)
        {
        }

        public void IsNotSubsetOf(IEnumerable<object> aSourceList)
        {
        }

        #endregion


        #region Implementation of IListConstraint

        /// <summary>
        /// Count, like Rank and HashCodes below, yields the same NullNumberConstraint.Instance on
        /// every read, so two reads return one reference.
        /// </summary>
        public INumberConstraint Count
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void Contains(object anExpectedObject)
        {
        }

        public void NotContains(object aBannedObject)
        {
        }

        public void ContainsAll(IEnumerable anExpectedCollection)
        {
        }

        public void NotContainsAll(IEnumerable aBannedCollection)
        {
        }

        public void NotContainsAll(IEnumerable<object> aProhibitedObjects)
        {
        }

        public void ItemsInstanceCreated()
        {
        }

        public void ItemsUnique()
        {
        }

        #endregion


        #region Implementation of IArrayConstraint

        public void IsEquivalentTo(IEnumerable anExpectedList)
        {
        }

        public void IsNotEquivalentTo(IEnumerable aProhibitedList)
        {
        }

        public void IsEquivalentTo(IEnumerable<object> anExpectedList)
        {
        }

        public void IsNotEquivalentTo(IEnumerable<object> aProhibitedList)
        {
        }

        public INumberConstraint Rank
        {
            get { return NullNumberConstraint.Instance; }
        }

        /// <summary>
        /// Ignores both the new array and the name; the object is shared through Instance, so it
        /// keeps no target that a retarget could change.
        /// </summary>
        public void ChangeTarget(Array aTargetArray, string aTargetName)
        {
        }

        #endregion

        #region Implementation of IObjectConstraint

        public ITypeConstraint Type
        {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void Is(object anExpectedObject)
        {
        }

        public void IsNot(object aProhibitedObject)
        {
        }

        public void IsNull()
        {
        }

        public void IsNotNull()
        {
        }

        public void IsCreated()
        {
        }

        public void InstanceIsCreated()
        {
        }

        public void ReferenceIs(object anExpectedObject)
        {
        }

        public void ReferenceIsNot(object aProhibitedObject)
        {
        }


        /// <summary>
        /// Both accessors are empty, so a handler passed to += is dropped at once and -= has
        /// nothing to remove; no handler attached here is ever invoked.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        #endregion




        #region Field

        /// <summary>
        /// NullArrayConstraintのインスタンスです。
        /// </summary>
        internal static readonly IArrayConstraint Instance = new NullArrayConstraint();

        #endregion

    }
}
