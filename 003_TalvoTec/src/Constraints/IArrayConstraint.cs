namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target array.
    /// </summary>
    public interface IArrayConstraint : IListConstraint
    {
        /// <summary>
        /// Gets a constraint on the rank of the array.
        /// </summary>
        INumberConstraint Rank { get; }
    }
}
