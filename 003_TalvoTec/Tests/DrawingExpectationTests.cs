/*
 * Tests Expects.That on colours and bitmaps, including maps that name every pixel by a token and
 * maps that sample evenly spaced pixels. Each failing check goes through Failure.Reports, which
 * requires an InvalidOperationException whose message holds the given target, expected and actual
 * lines.
 */
using System;
using System.Drawing;
using NUnit.Framework;
using TalvoTec.Framework;

namespace TalvoTec.Tests
{
    /// <summary>
    /// Expects.That over Color and Bitmap, and the colour-map comparisons of bitmaps.
    /// </summary>
    [TestFixture]
    public class DrawingExpectationTests
    {
        private static readonly string NewLine = Environment.NewLine;

        /// <summary>
        /// A 5x3 bitmap, transparent (".") but for red, green and blue along the top row and red
        /// in the bottom right corner.
        /// </summary>
        private static Bitmap CreateBitmap()
        {
            // The unset pixels are the '.' cells of every map below; the red corner at (4, 2)
            // tells the bottom row apart.
            var aBitmap = new Bitmap(5, 3);
            aBitmap.SetPixel(0, 0, Color.Red);
            aBitmap.SetPixel(2, 0, Color.Green);
            aBitmap.SetPixel(4, 0, Color.Blue);
            aBitmap.SetPixel(4, 2, Color.Red);
            return aBitmap;
        }

        [Test]
        public void ThatColor_ComparesChannelsAndNames_AndReportsAFailure()
        {
            Expects.That(Color.FromArgb(255, 0, 0), "aColor").Is(Color.Red);
            Expects.That(Color.FromArgb(255, 0, 0)).Is("Red");
            Expects.That(Color.Blue).Is("b");
            Expects.That(Color.Red).IsNot(Color.Blue);
            Expects.That(Color.Transparent).IsTransparent();

            Failure.Reports(() => Expects.That(Color.Red, "aColor").Is(Color.Blue),
                            "target   : aColor", "expected : Blue", "actual   : Red");
            // Pure red has a green channel of 0, and the sub-check adds .G to the target name.
            Failure.Reports(() => Expects.That(Color.Red, "aColor").G.Is(1),
                            "target   : aColor.G", "expected : 1", "actual   : 0");
        }

        [Test]
        public void ThatBitmap_ChecksSizeAndPixels_AndReportsAFailure()
        {
            var aBitmap = CreateBitmap();
            Expects.That(aBitmap, "aBitmap").Size.Is(5, 3);
            Expects.That(aBitmap).TopLeft.Is(Color.Red);
            Expects.That(aBitmap).BottomRight.Is("r");
            Expects.That(aBitmap).Coordinates(2, 0).Is(Color.Green);

            // A bitmap pixel is reported as a hex value, not as a colour name.
            Failure.Reports(() => Expects.That(aBitmap, "aBitmap").TopLeft.Is(Color.Blue),
                            "target   : aBitmap.TopLeft", "expected : Blue", "actual   : #FF0000");
            // x runs 0 to 4 on a width of 5, so (5, 0) has no pixel and the actual value is null.
            Failure.Reports(() => Expects.That(aBitmap, "aBitmap").Coordinates(5, 0).Is(Color.Blue),
                            "target   : aBitmap.Coordinates", "actual   : null");
        }

        [Test]
        public void IsEquivalentTo_ComparesEveryPixelWithAColourMap()
        {
            var aBitmap = CreateBitmap();
            // Rows are split on line breaks and cells on spaces; '.' stands for transparent and a
            // letter for a colour's initial.
            Expects.That(aBitmap).IsEquivalentTo("r . g . b" + NewLine + ". . . . ." + NewLine + ". . . . r");
            Expects.That(aBitmap).IsEquivalentTo(new[,] { { "r", ".", "g", ".", "b" }, { ".", ".", ".", ".", "." }, { ".", ".", ".", ".", "r" } });

            // Only the cell at (2, 0) differs, and the report prints both the expected map and the
            // actual map.
            Failure.Reports(() => Expects.That(aBitmap, "aBitmap").IsEquivalentTo("r . . . b" + NewLine + ". . . . ." + NewLine + ". . . . r"),
                            "target   : aBitmap", "expected : equivalent to", "r . . . b", "actual   : r . g . b");
            Failure.Reports(() => Expects.That(aBitmap).IsEquivalentTo(new Bitmap(2, 2)), "expected : equivalent to");
            // Rows of different lengths are rejected as a bad argument rather than reported as a
            // failure.
            Assert.Throws<ArgumentException>(() => Expects.That(aBitmap).IsEquivalentTo("r ." + NewLine + "r"));
        }

        [Test]
        public void IsEquivalentTo_ReadsBackTheColourMapOfAFailureReport()
        {
            var aBitmap = new Bitmap(2, 2);
            aBitmap.SetPixel(0, 0, Color.FromArgb(1, 2, 3));
            aBitmap.SetPixel(1, 0, Color.Black);

            // The actual map lists unnamed colours as hex, and the next check shows that text is
            // accepted back as an expected map.
            Failure.Reports(() => Expects.That(aBitmap).IsEquivalentTo(new Bitmap(1, 1)), "actual   : #010203 #000000");
            Expects.That(aBitmap).IsEquivalentTo("#010203 #000000" + NewLine + ". .");
        }

        [Test]
        public void IsEquivalentToRelativeMap_SamplesEvenlySpacedPixels()
        {
            var aBitmap = CreateBitmap();
            // Three columns over width 5 sample x = 0, 2, 4 and two rows over height 3 sample y =
            // 0, 2, giving r g b above . . r.
            Expects.That(aBitmap).IsEquivalentToRelativeMap("r g b" + NewLine + ". . r");
            Expects.That(aBitmap).IsEquivalentToRelativeMap(new[,] { { "r", "b" }, { ".", "r" } });
            Expects.That(aBitmap).IsEquivalentToRelativeMap("r g b");
            // Red, Blue passes here while Red, Red fails below; (4, 0) is the only blue pixel, so
            // the second sample lands there.
            Expects.That(aBitmap).IsEquivalentToRelativeLineMap(new[] { Color.Red, Color.Blue });

            Failure.Reports(() => Expects.That(aBitmap, "aBitmap").IsEquivalentToRelativeMap("r g b" + NewLine + ". r ."),
                            "target   : aBitmap", "expected : equivalent to relative map");
            Failure.Reports(() => Expects.That(aBitmap).IsEquivalentToRelativeLineMap(new[] { Color.Red, Color.Red }),
                            "expected : equivalent to relative line map");
            // A null bitmap yields a report, not another exception.
            Failure.Reports(() => Expects.That((Bitmap)null, "aBitmap").IsEquivalentToRelativeMap("r g" + NewLine + ". r"),
                            "target   : aBitmap", "expected : equivalent to relative map");
        }

        [Test]
        public void CornerIs_StopsAtTheFirstCornerOfAnotherColour()
        {
            // A new 2x2 bitmap satisfies CornerIs(Color.Empty) before any pixel is set.
            var aBitmap = new Bitmap(2, 2);
            Expects.That(aBitmap).CornerIs(Color.Empty);
            aBitmap.SetPixel(0, 0, Color.Red);
            aBitmap.SetPixel(0, 1, Color.Red);
            aBitmap.SetPixel(1, 1, Color.Red);

            // Three corners are red, so the report names TopRight, the one left unset.
            Failure.Reports(() => Expects.That(aBitmap, "aBitmap").CornerIs(Color.Red),
                            "target   : aBitmap.", "TopRight", "expected : Red", "actual   : #000000");
        }
    }
}
