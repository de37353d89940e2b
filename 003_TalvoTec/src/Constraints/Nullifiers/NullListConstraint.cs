using System;
using System.Collections;
using System.Collections.Generic;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// Makes no constraint on a list.
    /// </summary>
    /// <seealso cref="ListConstraint"/>
    public class NullListConstraint : IListConstraint
    {
        /// <summary>
        /// One shared instance; the class keeps no state, so every check is a no-op and never
        /// raises Failed.
        /// </summary>
        public static readonly IListConstraint Instance = new NullListConstraint();

        #region Constructor

        /// <summary>
        /// Only <see cref="Instance"/> is created.
        /// </summary>
        private NullListConstraint()
        {
        }

        #endregion

        #region Implementation of IListConstraint

        /// <summary>
        /// Count returns the shared null number constraint, so chained checks do nothing either.
        /// </summary>
        public INumberConstraint Count
        {
            get { return NullNumberConstraint.Instance; }
        }

        /// <summary>
        /// Accepts any list, null included.
        /// </summary>
        public void Contains(object anExpectedObject)
        {
        }

        public void NotContains(object aProhibitedObject)
        {
        }

        public void ContainsAll(IEnumerable anExpectedObjects)
        {
        }

        public void NotContainsAll(IEnumerable aProhibitedObjects)
        {
        }

        public void NotContainsAll(IEnumerable<object> aProhibitedObjects)
        {
        }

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

        public void IsEquivalentTo(IEnumerable anExpectedList)
        {
        }

        public void IsEquivalentTo(IEnumerable<object> anExpectedList)
        {
        }

        public void IsNotEquivalentTo(IEnumerable aProhibitedList)
        {
        }

        public void IsNotEquivalentTo(IEnumerable<object> aProhibitedList)
        {
        }

        public void HasItem()
        {
        }

        public void HasNotItem()
        {
        }

        public void IsEmpty()
        {
        }

        public void IsNotEmpty()
        {
        }

        public void ItemsInstanceCreated()
        {
        }

        public void ItemsUnique()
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

        public IStringConstraint Strings
        {
            get { return NullStringConstraint.Instance; }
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
        /// Handlers are neither kept nor called, so Failed is never raised.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        #endregion
    }
}
