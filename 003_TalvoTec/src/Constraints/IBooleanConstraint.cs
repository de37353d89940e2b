namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target boolean.
    /// </summary>
    public interface IBooleanConstraint : IObjectConstraint
    {
        /// <summary>
        /// Expects that the target is true.
        /// </summary>
        void IsTrue();

        /// <summary>
        /// Expects that the target is false.
        /// </summary>
        void IsFalse();
    }
}
