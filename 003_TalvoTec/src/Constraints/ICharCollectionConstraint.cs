namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target collection of characters.
    /// </summary>
    public interface ICharCollectionConstraint : IListConstraint
    {
        /// <summary>
        /// Expects that every character is an ASCII character.
        /// </summary>
        void IsAscii();

        /// <summary>
        /// Expects that every character is a digit.
        /// </summary>
        void IsNumber();

        /// <summary>
        /// Expects that every character is a digit or a period.
        /// </summary>
        void IsNumberOrPeriod();
    }
}
