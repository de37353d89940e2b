using System.Drawing;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target size.
    /// </summary>
    public interface ISizeConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the width.
        /// </summary>
        INumberConstraint Width { get; }

        /// <summary>
        /// Gets a constraint on the height.
        /// </summary>
        INumberConstraint Height { get; }

        /// <summary>
        /// Gets a constraint on the width and the height together.
        /// </summary>
        INumberCollectionConstraint WidthAndHeight { get; }

        /// <summary>
        /// Gets a constraint on the bounds that have this size.
        /// </summary>
        IRectangleConstraint Bounds { get; }

        /// <summary>
        /// Gets a constraint on the area.
        /// </summary>
        INumberConstraint Area { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the size is the expected width and height.
        /// </summary>
        void Is(int anExpectedWidth, int anExpectedHeight);

        /// <summary>
        /// Expects that the size is the expected width and height.
        /// </summary>
        void Is(float anExpectedWidth, float anExpectedHeight);

        /// <summary>
        /// Expects that the size is the expected size.
        /// </summary>
        void Is(Size anExpectedSize);

        /// <summary>
        /// Expects that the size is the expected size.
        /// </summary>
        void Is(SizeF anExpectedSizeF);

        /// <summary>
        /// Expects that the size is not the given width and height.
        /// </summary>
        void IsNot(int aWidth, int aHeight);

        /// <summary>
        /// Expects that the size is not the given width and height.
        /// </summary>
        void IsNot(float aWidth, float aHeight);

        /// <summary>
        /// Expects that the size is not the prohibited size.
        /// </summary>
        void IsNot(Size aProhibitedSize);

        /// <summary>
        /// Expects that the size is not the prohibited size.
        /// </summary>
        void IsNot(SizeF aProhibitedSize);

        /// <summary>
        /// Expects that the width and the height are greater than minus.
        /// </summary>
        void WidthAndHeightIsGreaterThanMinus();

        /// <summary>
        /// Expects that the width and the height are greater than zero.
        /// </summary>
        void WidthAndHeightIsGreaterThanZero();
        #endregion
    }
}
