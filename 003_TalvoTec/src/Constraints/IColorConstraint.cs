using System.Drawing;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target color.
    /// </summary>
    public interface IColorConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the alpha component.
        /// </summary>
        INumberConstraint A { get; }

        /// <summary>
        /// Gets a constraint on the red component.
        /// </summary>
        INumberConstraint R { get; }

        /// <summary>
        /// Gets a constraint on the green component.
        /// </summary>
        INumberConstraint G { get; }

        /// <summary>
        /// Gets a constraint on the blue component.
        /// </summary>
        INumberConstraint B { get; }

        /// <summary>
        /// Gets a constraint on the ARGB value.
        /// </summary>
        INumberConstraint Argb { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the color is empty.
        /// </summary>
        void IsEmpty();

        /// <summary>
        /// Expects that the color is transparent.
        /// </summary>
        void IsTransparent();

        /// <summary>
        /// Expects that the color is the expected color.
        /// </summary>
        void Is(Color anExpectedColor);

        /// <summary>
        /// Expects that the color has the expected name.
        /// </summary>
        void Is(string anExpectedColorName);

        /// <summary>
        /// Expects that the color is not the prohibited color.
        /// </summary>
        void IsNot(Color aProhibitedColor);

        /// <summary>
        /// Expects that the color does not have the prohibited name.
        /// </summary>
        void IsNot(string aProhibitedColorName);
        #endregion
    }
}
