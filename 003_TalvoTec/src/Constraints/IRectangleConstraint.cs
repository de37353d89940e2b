using System.Drawing;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target rectangle.
    /// </summary>
    public interface IRectangleConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the x coordinate.
        /// </summary>
        INumberConstraint X { get; }

        /// <summary>
        /// Gets a constraint on the y coordinate.
        /// </summary>
        INumberConstraint Y { get; }

        /// <summary>
        /// Gets a constraint on the width.
        /// </summary>
        INumberConstraint Width { get; }

        /// <summary>
        /// Gets a constraint on the height.
        /// </summary>
        INumberConstraint Height { get; }

        /// <summary>
        /// Gets a constraint on the left edge.
        /// </summary>
        INumberConstraint Left { get; }

        /// <summary>
        /// Gets a constraint on the top edge.
        /// </summary>
        INumberConstraint Top { get; }

        /// <summary>
        /// Gets a constraint on the right edge.
        /// </summary>
        INumberConstraint Right { get; }

        /// <summary>
        /// Gets a constraint on the bottom edge.
        /// </summary>
        INumberConstraint Bottom { get; }

        /// <summary>
        /// Gets a constraint on the location.
        /// </summary>
        IPointConstraint Location { get; }

        /// <summary>
        /// Gets a constraint on the size.
        /// </summary>
        ISizeConstraint Size { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the rectangle contains the point.
        /// </summary>
        void Contains(Point anExpectedPoint);

        /// <summary>
        /// Expects that the rectangle contains the point.
        /// </summary>
        void Contains(PointF anExpectedPointF);

        /// <summary>
        /// Expects that the rectangle contains the other rectangle.
        /// </summary>
        void Contains(Rectangle aRectangle);

        /// <summary>
        /// Expects that the rectangle contains the other rectangle.
        /// </summary>
        void Contains(RectangleF aRectangleF);

        /// <summary>
        /// Expects that the rectangle does not contain the point.
        /// </summary>
        void NotContains(Point aPoint);

        /// <summary>
        /// Expects that the rectangle does not contain the point.
        /// </summary>
        void NotContains(PointF aPoint);

        /// <summary>
        /// Expects that the rectangle does not contain the other rectangle.
        /// </summary>
        void NotContains(Rectangle aRectangle);

        /// <summary>
        /// Expects that the rectangle does not contain the other rectangle.
        /// </summary>
        void NotContains(RectangleF aRectangleF);

        /// <summary>
        /// Expects that the rectangle is at the expected location and size.
        /// </summary>
        void Is(int aX, int aY, int aWidth, int aHeight);

        /// <summary>
        /// Expects that the rectangle is at the expected location and size.
        /// </summary>
        void Is(float aX, float aY, float aWidth, float aHeight);

        /// <summary>
        /// Expects that the rectangle is the expected rectangle.
        /// </summary>
        void Is(Rectangle anExpectedRectangle);

        /// <summary>
        /// Expects that the rectangle is the expected rectangle.
        /// </summary>
        void Is(RectangleF anExpectedRectangleF);

        /// <summary>
        /// Expects that the rectangle is not at the given location and size.
        /// </summary>
        void IsNot(int aX, int aY, int aWidth, int aHeight);

        /// <summary>
        /// Expects that the rectangle is not at the given location and size.
        /// </summary>
        void IsNot(float aX, float aY, float aWidth, float aHeight);

        /// <summary>
        /// Expects that the rectangle is not the given rectangle.
        /// </summary>
        void IsNot(Rectangle anExpectedRectangle);

        /// <summary>
        /// Expects that the rectangle is not the given rectangle.
        /// </summary>
        void IsNot(RectangleF anExpectedRectangleF);

        /// <summary>
        /// Expects that the rectangle intersects with the other rectangle.
        /// </summary>
        void IntersectsWith(Rectangle aRectangle);

        /// <summary>
        /// Expects that the rectangle intersects with the other rectangle.
        /// </summary>
        void IntersectsWith(RectangleF aRectangleF);

        /// <summary>
        /// Expects that the rectangle does not intersect with the other rectangle.
        /// </summary>
        void IntersectsWithNot(Rectangle aRectangle);

        /// <summary>
        /// Expects that the rectangle does not intersect with the other rectangle.
        /// </summary>
        void IntersectsWithNot(RectangleF aRectangleF);

        /// <summary>
        /// Expects that the rectangle is empty.
        /// </summary>
        void IsEmpty();

        /// <summary>
        /// Expects that the rectangle is not empty.
        /// </summary>
        void IsNotEmpty();
        #endregion
    }
}
