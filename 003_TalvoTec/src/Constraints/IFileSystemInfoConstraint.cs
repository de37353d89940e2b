namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target file or directory.
    /// </summary>
    public interface IFileSystemInfoConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the extension.
        /// </summary>
        IStringConstraint Extension { get; }

        /// <summary>
        /// Gets a constraint on the name.
        /// </summary>
        IStringConstraint Name { get; }

        /// <summary>
        /// Gets a constraint on the full name.
        /// </summary>
        IStringConstraint FullName { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the file or directory exists.
        /// </summary>
        void Exists();

        /// <summary>
        /// Expects that the file or directory does not exist.
        /// </summary>
        void NotExists();
        #endregion
    }
}
