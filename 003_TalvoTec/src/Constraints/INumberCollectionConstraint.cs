namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target collection of numbers.
    /// </summary>
    public interface INumberCollectionConstraint : IListConstraint
    {
        /// <summary>
        /// Expects that every number is negative.
        /// </summary>
        void IsNegative();

        /// <summary>
        /// Expects that no number is negative.
        /// </summary>
        void IsNotNegative();

        /// <summary>
        /// Expects that every number is positive.
        /// </summary>
        void IsPositive();

        /// <summary>
        /// Expects that no number is positive.
        /// </summary>
        void IsNotPositive();

        /// <summary>
        /// Expects that no number is greater than minus.
        /// </summary>
        void IsNotGreaterThanMinus();

        /// <summary>
        /// Expects that every number is greater than minus.
        /// </summary>
        void IsGreaterThanMinus();

        /// <summary>
        /// Expects that every number is less than zero.
        /// </summary>
        void IsLessThanZero();

        /// <summary>
        /// Expects that every number is greater than or equal to zero.
        /// </summary>
        void IsGreaterThanOrEqualToZero();

        /// <summary>
        /// Expects that every number is greater than the given number.
        /// </summary>
        void IsGreaterThan(decimal aNumber);

        /// <summary>
        /// Expects that no number is greater than the given number.
        /// </summary>
        void IsNotGreaterThan(decimal aNumber);

        /// <summary>
        /// Expects that every number is less than the given number.
        /// </summary>
        void IsLessThan(decimal aNumber);

        /// <summary>
        /// Expects that no number is less than the given number.
        /// </summary>
        void IsNotLessThan(decimal aNumber);
    }
}
