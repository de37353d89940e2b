using System.Drawing;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target point.
    /// </summary>
    public interface IPointConstraint : IObjectConstraint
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
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the point is at the expected coordinates.
        /// </summary>
        void Is(int anExpectedX, int anExpectedY);

        /// <summary>
        /// Expects that the point is at the expected coordinates.
        /// </summary>
        void Is(float anExpectedX, float anExpectedY);

        /// <summary>
        /// Expects that the point is the expected point.
        /// </summary>
        void Is(Point anExpectedPoint);

        /// <summary>
        /// Expects that the point is the expected point.
        /// </summary>
        void Is(PointF anExpectedPointF);

        /// <summary>
        /// Expects that the point is not at the given coordinates.
        /// </summary>
        void IsNot(int aX, int aY);

        /// <summary>
        /// Expects that the point is not at the given coordinates.
        /// </summary>
        void IsNot(float aX, float aY);

        /// <summary>
        /// Expects that the point is not the prohibited point.
        /// </summary>
        void IsNot(Point aProhibitedPoint);

        /// <summary>
        /// Expects that the point is not the prohibited point.
        /// </summary>
        void IsNot(PointF aProhibitedPoint);

        /// <summary>
        /// Expects that the point is inside the rectangle.
        /// </summary>
        void IsContainedInThe(Rectangle aRectangle);

        /// <summary>
        /// Expects that the point is inside the rectangle.
        /// </summary>
        void IsContainedInThe(RectangleF aRectangle);

        /// <summary>
        /// Expects that the point is outside the rectangle.
        /// </summary>
        void IsNotContainedInThe(Rectangle aRectangle);

        /// <summary>
        /// Expects that the point is outside the rectangle.
        /// </summary>
        void IsNotContainedInThe(RectangleF aRectangle);

        /// <summary>
        /// Expects that both coordinates are greater than zero.
        /// </summary>
        void XAndYIsGreaterThanZero();

        /// <summary>
        /// Expects that both coordinates are greater than minus.
        /// </summary>
        void XAndYIsGreaterThanMinus();
        #endregion
    }
}
