/*
 * Tests Expects.That on sizes, points and rectangles, each with checks that pass and failure
 * reports that must name the failing member and its value.
 */
using System.Drawing;
using NUnit.Framework;
using TalvoTec.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over Size, Point and Rectangle.
    /// </summary>
    [TestFixture]
    public class GeometryExpectationTests
    {
        [Test]
        public void ThatSize_ChecksDimensions_AndNamesTheFailingSide()
        {
            Expects.That(new Size(3, 4), "aSize").Is(3, 4);
            // Area is width times height, 3 * 4 = 12.
            Expects.That(new Size(3, 4)).Area.Is(12);
            Expects.That(new SizeF(1.5f, 2f)).Is(1.5f, 2f);

            // Width 3 passes, so the report names only Height, with -4.
            Failure.Reports(() => Expects.That(new Size(3, -4), "aSize").WidthAndHeightIsGreaterThanZero(),
                            "target   : aSize.Height", "expected : greater than 0", "actual   : -4");
            // The combined sub-check is named WidthAndHeight and reports all numbers rather than
            // one side.
            Failure.Reports(() => Expects.That(new Size(-3, 4), "aSize").WidthAndHeight.IsPositive(),
                            "target   : aSize.WidthAndHeight", "expected : all numbers are positive");
        }

        [Test]
        public void ThatPoint_ChecksPositionAndContainment_AndReportsAFailure()
        {
            Expects.That(new Point(1, 2), "aPoint").IsContainedInThe(new Rectangle(0, 0, 5, 5));
            Expects.That(new Point(1, 2)).Is(new PointF(1, 2));
            Expects.That(new PointF(1.5f, 2f)).Is(1.5f, 2f);

            // A 1x1 rectangle at the origin holds only (0, 0), so (1, 2) is outside.
            Failure.Reports(() => Expects.That(new Point(1, 2), "aPoint").IsContainedInThe(new Rectangle(0, 0, 1, 1)),
                            "target   : aPoint", "expected : contained in the {X=0,Y=0,Width=1,Height=1}", "actual   : {X=1,Y=2}");
        }

        [Test]
        public void ThatRectangle_ChecksBoundsAndOverlap_AndReportsAFailure()
        {
            Expects.That(new Rectangle(1, 2, 3, 4), "aRectangle").Contains(new Point(2, 3));
            // Right is X plus Width, 1 + 3 = 4.
            Expects.That(new Rectangle(1, 2, 3, 4)).Right.Is(4);
            // x 1 to 4 and y 2 to 6 meet x 3 to 8 and y 5 to 10 in the region x 3 to 4, y 5 to 6.
            Expects.That(new Rectangle(1, 2, 3, 4)).IntersectsWith(new Rectangle(3, 5, 5, 5));
            Expects.That(new RectangleF(1, 2, 3, 4)).Contains(new PointF(1.5f, 2.5f));

            Failure.Reports(() => Expects.That(new Rectangle(1, 2, 3, 4), "aRectangle").IntersectsWith(new Rectangle(10, 10, 1, 1)),
                            "target   : aRectangle", "expected : intersects with {X=10,Y=10,Width=1,Height=1}");
            // Location.X is 1, and the target name follows the whole member path.
            Failure.Reports(() => Expects.That(new Rectangle(1, 2, 3, 4), "aRectangle").Location.X.Is(5),
                            "target   : aRectangle.Location.X", "expected : 5", "actual   : 1");
        }
    }
}
