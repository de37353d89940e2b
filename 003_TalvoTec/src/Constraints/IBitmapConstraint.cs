using System.Drawing;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target bitmap.
    /// </summary>
    public interface IBitmapConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the size of the bitmap.
        /// </summary>
        ISizeConstraint Size { get; }

        /// <summary>
        /// Gets a constraint on the top left pixel.
        /// </summary>
        IColorConstraint TopLeft { get; }

        /// <summary>
        /// Gets a constraint on the top right pixel.
        /// </summary>
        IColorConstraint TopRight { get; }

        /// <summary>
        /// Gets a constraint on the bottom left pixel.
        /// </summary>
        IColorConstraint BottomLeft { get; }

        /// <summary>
        /// Gets a constraint on the bottom right pixel.
        /// </summary>
        IColorConstraint BottomRight { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Gets a constraint on the pixel at the given coordinates.
        /// </summary>
        IColorConstraint Coordinates(int aX, int aY);

        /// <summary>
        /// Gets a constraint on the pixel at the given location.
        /// </summary>
        IColorConstraint Coordinates(Point aTargetLocation);

        /// <summary>
        /// Expects that the four corner pixels are the expected color.
        /// </summary>
        void CornerIs(Color anExpectedColor);

        /// <summary>
        /// Expects that the pixels match the color map text.
        /// </summary>
        void IsEquivalentTo(string aColorMapText);

        /// <summary>
        /// Expects that the pixels match the map of color names.
        /// </summary>
        void IsEquivalentTo(string[,] aColorNameMap);

        /// <summary>
        /// Expects that the pixels match the color map.
        /// </summary>
        void IsEquivalentTo(Color[,] aColorMap);

        /// <summary>
        /// Expects that the pixels match the expected bitmap.
        /// </summary>
        void IsEquivalentTo(Bitmap anExpectedBitmap);

        /// <summary>
        /// Expects that the pixels match the relative color line map.
        /// </summary>
        void IsEquivalentToRelativeLineMap(Color[] aColorLineMap);

        /// <summary>
        /// Expects that the pixels match the relative color map text.
        /// </summary>
        void IsEquivalentToRelativeMap(string aColorMapText);

        /// <summary>
        /// Expects that the pixels match the relative map of color names.
        /// </summary>
        void IsEquivalentToRelativeMap(string[,] aColorNameMap);

        /// <summary>
        /// Expects that the pixels match the relative color map.
        /// </summary>
        void IsEquivalentToRelativeMap(Color[,] aColorMap);
        #endregion
    }
}
