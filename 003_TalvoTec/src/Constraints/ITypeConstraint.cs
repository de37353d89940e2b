using System;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target type.
    /// </summary>
    public interface ITypeConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the full name of the type.
        /// </summary>
        IStringConstraint FullName { get; }

        /// <summary>
        /// Gets a constraint on the name of the type.
        /// </summary>
        IStringConstraint Name { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the type is the expected type.
        /// </summary>
        void Is(Type anExpectedType);

        /// <summary>
        /// Expects that the type is not the prohibited type.
        /// </summary>
        void IsNot(Type aProhibitedType);

        /// <summary>
        /// Expects that the type is the type of the expected object.
        /// </summary>
        void IsTypeOf(object anExpectedTypeObject);

        /// <summary>
        /// Expects that the type is not the type of the prohibited object.
        /// </summary>
        void IsNotTypeOf(object aProhibitedTypeObject);

        /// <summary>
        /// Expects that the type inherits or is the expected type.
        /// </summary>
        void IsInheritedOrEqualTo(Type anExpectedType);

        /// <summary>
        /// Expects that the type inherits or is the type of the expected object.
        /// </summary>
        void IsInheritedOrEqualToTypeOf(object anExpectedTypeObject);

        /// <summary>
        /// Expects that the type neither inherits nor is the prohibited type.
        /// </summary>
        void IsNotInheritedOrEqualTo(Type aProhibitedType);

        /// <summary>
        /// Expects that the type neither inherits nor is the type of the prohibited object.
        /// </summary>
        void IsNotInheritedOrEqualToTypeOf(object aProhibitedTypeObject);

        /// <summary>
        /// Expects that the type is enumerable.
        /// </summary>
        void IsEnumerable();

        /// <summary>
        /// Expects that the type is an enum.
        /// </summary>
        void IsEnumType();

        /// <summary>
        /// Expects that the type is not an enum.
        /// </summary>
        void IsNotEnumType();

        /// <summary>
        /// Expects that the type is generic.
        /// </summary>
        void IsGenericType();

        /// <summary>
        /// Expects that the type is a number type.
        /// </summary>
        void IsNumberType();

        /// <summary>
        /// Expects that the type is a reference type.
        /// </summary>
        void IsReferenceType();

        /// <summary>
        /// Expects that the type is a value type.
        /// </summary>
        void IsValueType();
        #endregion
    }
}
