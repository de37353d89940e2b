using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target object and raises <see cref="Failed"/> when a judgement is false.
    /// </summary>
    public interface IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the type of the target.
        /// </summary>
        ITypeConstraint Type { get; }

        /// <summary>
        /// Gets a constraint on the hash code of the target.
        /// </summary>
        INumberConstraint HashCodes { get; }

        /// <summary>
        /// Gets a constraint on the string form of the target.
        /// </summary>
        IStringConstraint Strings { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the target is equal to the expected object.
        /// </summary>
        void Is(object anExpectedObject);

        /// <summary>
        /// Expects that the target is not equal to the prohibited object.
        /// </summary>
        void IsNot(object aProhibitedObject);

        /// <summary>
        /// Expects that the target is null.
        /// </summary>
        void IsNull();

        /// <summary>
        /// Expects that the target is not null.
        /// </summary>
        void IsNotNull();

        /// <summary>
        /// Expects that the target is created.
        /// </summary>
        void IsCreated();

        /// <summary>
        /// Expects that the target instance is created.
        /// </summary>
        void InstanceIsCreated();

        /// <summary>
        /// Expects that the target refers to the expected object.
        /// </summary>
        void ReferenceIs(object anExpectedObject);

        /// <summary>
        /// Expects that the target does not refer to the prohibited object.
        /// </summary>
        void ReferenceIsNot(object aProhibitedObject);
        #endregion

        #region Events

        /// <summary>
        /// Occurs after a judgement failed.
        /// </summary>
        event EventHandler<JudgementFailedEventArgs> Failed;
        #endregion
    }
}
