using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// Makes no constraint on a <see cref="Type"/>.
    /// </summary>
    /// <seealso cref="TypeConstraint"/>
    public class NullTypeConstraint : ITypeConstraint
    {
        /// <summary>
        /// One shared instance; the class keeps no state, so every check is a no-op and never
        /// raises Failed.
        /// </summary>
        public static readonly ITypeConstraint Instance = new NullTypeConstraint();

        #region Constructor

        /// <summary>
        /// Only <see cref="Instance"/> is created.
        /// </summary>
        private NullTypeConstraint()
        {
        }

        #endregion

        #region Implementation of ITypeConstraint

        /// <summary>
        /// Names return the shared null string constraint, so chained checks do nothing either.
        /// </summary>
        public IStringConstraint FullName
        {
            get { return NullStringConstraint.Instance; }
        }

        public IStringConstraint Name
        {
            get { return NullStringConstraint.Instance; }
        }

        /// <summary>
        /// Accepts any type, null included.
        /// </summary>
        public void Is(Type anExpectedType)
        {
        }

        public void IsNot(Type aProhibitedType)
        {
        }

        public void IsTypeOf(object anExpectedTypeObject)
        {
        }

        public void IsNotTypeOf(object aProhibitedTypeObject)
        {
        }

        public void IsInheritedOrEqualTo(Type anExpectedType)
        {
        }

        public void IsInheritedOrEqualToTypeOf(object anExpectedTypeObject)
        {
        }

        public void IsNotInheritedOrEqualTo(Type aProhibitedType)
        {
        }

        public void IsNotInheritedOrEqualToTypeOf(object aProhibitedTypeObject)
        {
        }

        public void IsEnumerable()
        {
        }

        public void IsEnumType()
        {
        }

        public void IsNotEnumType()
        {
        }

        public void IsGenericType()
        {
        }

        public void IsNumberType()
        {
        }

        public void IsReferenceType()
        {
        }

        public void IsValueType()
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
