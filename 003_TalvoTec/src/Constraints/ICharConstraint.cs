using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target character.
    /// </summary>
    public interface ICharConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the byte count of the character.
        /// </summary>
        INumberConstraint ByteCount { get; }

        /// <summary>
        /// Gets a constraint on the character code.
        /// </summary>
        INumberConstraint Code { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the character is an ASCII character.
        /// </summary>
        void IsAscii();

        /// <summary>
        /// Expects that the character is an alphabet.
        /// </summary>
        void IsAlphabet();

        /// <summary>
        /// Expects that the character is a space.
        /// </summary>
        void IsSpace();

        /// <summary>
        /// Expects that the character is one byte long.
        /// </summary>
        void IsOneByte();

        /// <summary>
        /// Expects that the character is two bytes long.
        /// </summary>
        void IsTwoByte();

        /// <summary>
        /// Expects that the character is a digit.
        /// </summary>
        void IsNumber();

        /// <summary>
        /// Expects that the character is a tab.
        /// </summary>
        void IsTab();

        /// <summary>
        /// Expects that the character is a new line.
        /// </summary>
        void IsNewLine();

        /// <summary>
        /// Expects that the character is equal to the expected character.
        /// </summary>
        void Is(char anExpectedChar);

        /// <summary>
        /// Expects that the character is not equal to the prohibited character.
        /// </summary>
        void IsNot(char aProhibitedChar);
        #endregion

        #region Events

        /// <summary>
        /// Occurs after a judgement failed.
        /// </summary>
        event EventHandler<JudgementFailedEventArgs> Failed;
        #endregion
    }
}
