namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target string.
    /// </summary>
    public interface IStringConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the string without its empty lines.
        /// </summary>
        IStringConstraint EmptyLineRemoved { get; }

        /// <summary>
        /// Gets a constraint on the lower case string.
        /// </summary>
        IStringConstraint LowerCase { get; }

        /// <summary>
        /// Gets a constraint on the upper case string.
        /// </summary>
        IStringConstraint UpperCase { get; }

        /// <summary>
        /// Gets a constraint on the trimmed string.
        /// </summary>
        IStringConstraint Trimmed { get; }

        /// <summary>
        /// Gets a constraint on the characters of the string.
        /// </summary>
        ICharCollectionConstraint Characters { get; }

        /// <summary>
        /// Gets a constraint on the length of the string.
        /// </summary>
        INumberConstraint Length { get; }

        /// <summary>
        /// Gets a constraint on the byte length of the string.
        /// </summary>
        INumberConstraint ByteLength { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the string contains the expected string.
        /// </summary>
        void Contains(string anExpectedString);

        /// <summary>
        /// Expects that the string does not contain the prohibited string.
        /// </summary>
        void NotContains(string aProhibitedString);

        /// <summary>
        /// Expects that the string starts with the expected string.
        /// </summary>
        void StartsWith(string anExpectedString);

        /// <summary>
        /// Expects that the string does not start with the prohibited string.
        /// </summary>
        void NotStartsWith(string aProhibitedString);

        /// <summary>
        /// Expects that the string ends with the expected string.
        /// </summary>
        void EndsWith(string anExpectedString);

        /// <summary>
        /// Expects that the string does not end with the prohibited string.
        /// </summary>
        void NotEndsWith(string aProhibitedString);

        /// <summary>
        /// Expects that the string matches the wild card pattern.
        /// </summary>
        void Matches(string aWildCardPattern);

        /// <summary>
        /// Expects that the string matches the regular expression.
        /// </summary>
        void MatchesRegularExpression(string aPattern);

        /// <summary>
        /// Expects that the string holds ASCII characters only.
        /// </summary>
        void ContainsAsciiCharacterOnly();

        /// <summary>
        /// Expects that the string has a character.
        /// </summary>
        void HasCharacter();

        /// <summary>
        /// Expects that the trimmed string has a character.
        /// </summary>
        void HasCharacterByTrimmed();

        /// <summary>
        /// Expects that the string is empty.
        /// </summary>
        void IsEmpty();

        /// <summary>
        /// Expects that the trimmed string is empty.
        /// </summary>
        void IsEmptyByTrimmed();

        /// <summary>
        /// Expects that the string is not empty.
        /// </summary>
        void IsNotEmpty();

        /// <summary>
        /// Expects that the trimmed string is not empty.
        /// </summary>
        void IsNotEmptyByTrimmed();

        /// <summary>
        /// Expects that the string has more than one line.
        /// </summary>
        void IsMultiLine();

        /// <summary>
        /// Expects that the string has one line.
        /// </summary>
        void IsSingleLine();
        #endregion
    }
}
