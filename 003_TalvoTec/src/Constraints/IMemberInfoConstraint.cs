namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target member.
    /// </summary>
    public interface IMemberInfoConstraint : IObjectConstraint
    {
        /// <summary>
        /// Gets a constraint on the name of the member.
        /// </summary>
        IStringConstraint Name { get; }
    }
}
