/*
 * Null object for date-time checks. Every comparison method has an empty body, so any call passes
 * without reporting anything. Every part getter returns a shared null instance of the matching
 * constraint type, so chained calls such as Year followed by a number check run without effect.
 * Handlers added to Failed are discarded, so subscribing never leads to a callback.
 */
using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers {

    /// <summary>
    /// IDateTimeConstraintのNull実装です。
    /// </summary>
    public class NullDateTimeConstraint : IDateTimeConstraint {

        /// <summary>
        /// Single shared instance; the type holds no state, so one object serves all callers.
        /// </summary>
        public static readonly IDateTimeConstraint Instance = new NullDateTimeConstraint();

        #region 実装

        /// <summary>
        /// Each date part gives the shared NullNumberConstraint rather than a new object, so
        /// repeated reads return the same reference.
        /// </summary>
        public INumberConstraint Year
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Month
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Day
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Hour
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Minute
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Second
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Millisecond
        {
            get{ return NullNumberConstraint.Instance;}
        }

        /// <summary>
        /// Empty bodies in this and the following comparisons mean that no argument, whatever its
        /// value, ever produces a failure.
        /// </summary>
        public void Is(DateTime anExpectedDateTime)
        {
        }

        public void IsNot(DateTime aProhibitedDateTime)
        {
        }

        public void IsFront(DateTime aDateTime)
        {
        }

        public void IsBack(DateTime aDateTime)
        {
        }

        public void IsDuring(DateTime aStartDateTime, DateTime anEndDateTime)
        {
        }

        public void IsInThe(DateTime aStartDateTime, DateTime anEndDateTime)
        {
        }

        /// <summary>
        /// The members from Type down to ReferenceIsNot mirror NullObjectConstraint, returning the
        /// same null instances and doing nothing.
        /// </summary>
        public ITypeConstraint Type
        {
            get{ return NullTypeConstraint.Instance ;}
        }

        public INumberConstraint HashCodes
        {
            get{ return NullNumberConstraint.Instance ;}
        }

        public IStringConstraint Strings
        {
            get{ return NullStringConstraint.Instance ;}
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void Is(object anExpectedObject)
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsNot(object aProhibitedObject)
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsNull()
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsNotNull()
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsCreated()
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void InstanceIsCreated()
        {
        }

        /// <summary>
        /// 処理を行いません。
        /// </summary>
        public void ReferenceIs(object anExpectedObject)
        {
        }

        /// <summary>
        /// 処理を行いません。
        /// </summary>
        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        /// <summary>
        /// The accessors keep no delegate, so nothing added here is ever invoked.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }
        #endregion
    } // end class
    
} // end namespace
