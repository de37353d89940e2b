/*
 * Judges a Bitmap by its size, by single pixel colours, and by comparison with an expected image,
 * either pixel by pixel or by sampling a small colour grid spread across the bitmap. Members that
 * expose part of the bitmap return a new SizeJudge or ColorJudge bound with
 * BindFailedInfoChangedEvent under a label naming that part; when IsNull holds they build a judge
 * from the name alone instead of reading pixels. Comparison methods return a bool and, on a
 * mismatch, call OnFailedInfoChanged with an expected message before returning false. Text, name
 * and colour inputs are first turned into a Bitmap or a Color array and then compared through the
 * same paths.
 */
using System;
using System.Drawing;
using TalvoTec.Core;
using TalvoTec.Framework;

namespace TalvoTec.Judgements {
    /// <summary>
    /// BitmapJudge
    /// </summary>
    public class BitmapJudge : ObjectJudge {
        /// <summary>
        /// Stays null when the name-only internal constructor is used; every member here that reads
        /// it tests IsNull first.
        /// </summary>
        private readonly Bitmap _targetBitmap;

        // -------------------------
        // Public
        // -------------------------

        public BitmapJudge(Bitmap aTargetBitmap)
            : this(aTargetBitmap, String.Empty) {
        }

        public BitmapJudge(Bitmap aTargetBitmap, string aTargetName)
            : base(aTargetBitmap, aTargetName) {
            _targetBitmap = aTargetBitmap;
        }

        // -------------------------
        // Internal
        // -------------------------

        internal BitmapJudge(string aTargetName)
            : base(null, aTargetName) {
        }

        // -------------------------
        // Public
        // ON: JudgementTargetObject
        // -------------------------
        /// <summary>
        /// Size
        /// </summary>
        public SizeJudge Size {
            get {
                SizeJudge lJudge = null;

                if (IsNull) {
                    // There is no pixel data to read, so a judge built from the name alone is
                    // returned and the caller can still run checks on it.
                    lJudge = new SizeJudge(TargetName);
                } else {
                    lJudge = new SizeJudge(TargetBitmap.Size, TargetName);
                }
                BindFailedInfoChangedEvent(lJudge, "Size");

                return lJudge;
            }
        }
        /// <summary>
        /// TopLeft
        /// </summary>
        public ColorJudge TopLeft {
            get {
                ColorJudge lJudge = null;

                if (IsNull) {
                    lJudge = new ColorJudge(TargetName);
                } else {
                    // Corner pixels are read at the moment of access, so each read makes a new
                    // judge from the bitmap's current contents.
                    lJudge = new ColorJudge(TargetBitmap.GetPixel(0, 0), TargetName);
                }
                BindFailedInfoChangedEvent(lJudge, "TopLeft");

                return lJudge;
            }
        }
        /// <summary>
        /// TopRight
        /// </summary>
        public ColorJudge TopRight {
            get {
                ColorJudge lJudge = null;

                if (IsNull) {
                    lJudge = new ColorJudge(TargetName);
                } else {
                    // Width - 1 is the last valid column index; a bitmap 4 pixels wide is read at
                    // column 3. The bottom corners use Height - 1 the same way.
                    lJudge = new ColorJudge(TargetBitmap.GetPixel(TargetBitmap.Width - 1, 0), TargetName);
                }
                BindFailedInfoChangedEvent(lJudge, "TopRight");

                return lJudge;
            }
        }
        /// <summary>
        /// BottomLeft
        /// </summary>
        public ColorJudge BottomLeft {
            get {
                ColorJudge lJudge = null;

                if (IsNull) {
                    lJudge = new ColorJudge(TargetName);
                } else {
                    lJudge = new ColorJudge(TargetBitmap.GetPixel(0, TargetBitmap.Height - 1), TargetName);
                }
                BindFailedInfoChangedEvent(lJudge, "BottomLeft");

                return lJudge;
            }
        }
        /// <summary>
        /// BottomRight
        /// </summary>
        public ColorJudge BottomRight {
            get {
                ColorJudge lJudge = null;

                if (IsNull) {
                    lJudge = new ColorJudge(TargetName);
                } else {
                    lJudge = new ColorJudge(TargetBitmap.GetPixel(TargetBitmap.Width - 1, TargetBitmap.Height - 1), TargetName);
                }
                BindFailedInfoChangedEvent(lJudge, "BottomRight");

                return lJudge;
            }
        }

        // -------------------------
        // Protected
        // OVER: JudgementTargetObject
        // -------------------------
        /// <summary>
        /// TargetBitmap
        /// </summary>
        protected Bitmap TargetBitmap {
            get {
                return _targetBitmap;
            }
        }

        // -------------------------
        // Public
        // OTHER
        // -------------------------
        /// <summary>
        /// Coordinates
        /// </summary>
        public ColorJudge Coordinates(int aX, int aY) {
            return Coordinates(new Point(aX, aY));
        }
        /// <summary>
        /// Coordinates
        /// </summary>
        public ColorJudge Coordinates(Point aTargetPoint) {
            ColorJudge lJudge = null;

            // The || short-circuits, so TargetBitmap.Size is only touched when IsNull is false; a
            // point that fails the containment test against the rectangle from (0, 0) with the
            // bitmap's size gets a name-only judge, and GetPixel is never called with it.
            if (IsNull || !Judges.That(aTargetPoint).IsContainedInThe(new Rectangle(new Point(), TargetBitmap.Size))) {
                lJudge = new ColorJudge(TargetName);
            } else {
                lJudge = new ColorJudge(TargetBitmap.GetPixel(aTargetPoint.X, aTargetPoint.Y), TargetName);
            }
            // The label is the same for every coordinate, so it does not record which point was
            // asked for.
            BindFailedInfoChangedEvent(lJudge, "Coordinates");

            return lJudge;
        }
        /// <summary>
        /// CornerIs
        /// </summary>
        public bool CornerIs(Color anExpectedColor) {
            // Corners are checked in a fixed order and the first mismatch ends the method; each
            // property read also binds a fresh judge under its corner label.
            if (!TopLeft.Is(anExpectedColor)) {
                return false;
            }
            if (!TopRight.Is(anExpectedColor)) {
                return false;
            }
            if (!BottomLeft.Is(anExpectedColor)) {
                return false;
            }
            if (!BottomRight.Is(anExpectedColor)) {
                return false;
            }

            return true;
        }
        /// <summary>
        /// IsEquivalentTo
        /// </summary>
        public bool IsEquivalentTo(string aColorMapText) {
            Expects.ForArgument.That(aColorMapText, "aColorMapText").HasCharacterByTrimmed();

            // The built bitmap exists only for this comparison and is disposed when the using
            // block ends, including when the comparison returns early.
            using (Bitmap lBitmap = TalvoTecBitmapUtility.CreateBitmap(aColorMapText)) {
                return IsEquivalentTo(lBitmap);
            }
        }
        /// <summary>
        /// IsEquivalentTo
        /// </summary>
        public bool IsEquivalentTo(string[,] aColorNameMap) {
            Expects.ForArgument.That(aColorNameMap, "aColorNameMap").InstanceIsCreated();

            using (Bitmap lBitmap = TalvoTecBitmapUtility.CreateBitmap(aColorNameMap)) {
                return IsEquivalentTo(lBitmap);
            }
        }
        /// <summary>
        /// IsEquivalentTo
        /// </summary>
        public bool IsEquivalentTo(Color[,] aColorMap) {
            Expects.ForArgument.That(aColorMap, "aColorMap").InstanceIsCreated();

            using (Bitmap lBitmap = TalvoTecBitmapUtility.CreateBitmap(aColorMap)) {
                return IsEquivalentTo(lBitmap);
            }
        }
        /// <summary>
        /// IsEquivalentTo
        /// </summary>
        public bool IsEquivalentTo(Bitmap anExpectedBitmap) {
            Expects.ForArgument.That(anExpectedBitmap, "anExpectedBitmap").InstanceIsCreated();

            // A null target or a size mismatch fails before any pixel is read, and IsNull is
            // tested first so TargetBitmap.Size is never read when there is no bitmap.
            if (IsNull || anExpectedBitmap.Size != TargetBitmap.Size) {
                OnFailedInfoChanged(CreateExpectedMessage("equivalent to", anExpectedBitmap));

                return false;
            }

            int lWidth = anExpectedBitmap.Width;
            int lHeight = anExpectedBitmap.Height;

            // Rows outer, columns inner, stopping at the first differing pixel; each pixel gets
            // its own unnamed judge that is not bound with BindFailedInfoChangedEvent, and the
            // message reported is the whole-bitmap one below.
            for (int lY = 0; lY < lHeight; lY++) {
                for (int lX = 0; lX < lWidth; lX++) {
                    ColorJudge lJudge = new ColorJudge(TargetBitmap.GetPixel(lX, lY), String.Empty);
                    if (!lJudge.Is(anExpectedBitmap.GetPixel(lX, lY))) {
                        OnFailedInfoChanged(CreateExpectedMessage("equivalent to", anExpectedBitmap));

                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// IsEquivalentToRelativeLineMap
        /// </summary>
        public bool IsEquivalentToRelativeLineMap(Color[] aColorLineMap) {
            // The map must be one-dimensional and non-empty; its length sets how many points along
            // row 0 are sampled.
            Expects.ForArgument.That(aColorLineMap, "aColorLineMap").Rank.Is(1);
            Expects.ForArgument.That(aColorLineMap, "aColorLineMap").HasItem();

            if (IsNull) {
                OnFailedInfoChanged(CreateExpectedMessage("equivalent to relative line map", aColorLineMap));

                return false;
            }

            for (int lI = 0; lI < aColorLineMap.GetLength(0); lI++) {
                int lX = 0;

                // The first entry is pinned to column 0 and the last to Width - 1, with the middle
                // ones spaced by an integer gap: Width 11 and 4 entries give 10 / 3 = 3, so
                // columns 0, 3, 6, 10. With a single entry the first branch wins, so the gap
                // expression, which would divide by zero, is never reached.
                if (lI == 0) {
                    lX = 0;
                } else if (aColorLineMap.GetLength(0) - 1 == lI) {
                    lX = TargetBitmap.Width - 1;
                } else {
                    lX = lI * ((TargetBitmap.Width - 1) / (aColorLineMap.GetLength(0) - 1));
                }

                // Only row 0 is sampled, so a line map says nothing about the rows below it.
                ColorJudge lJudge = new ColorJudge(TargetBitmap.GetPixel(lX, 0), String.Empty);
                // A true IsNot result means the sampled pixel differs from the expected entry,
                // which fails the whole check.
                if (lJudge.IsNot(aColorLineMap[lI])) {
                    OnFailedInfoChanged(CreateExpectedMessage("equivalent to relative line map", aColorLineMap));

                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// IsEquivalentToRelativeMap
        /// </summary>
        public bool IsEquivalentToRelativeMap(string aColorMapText) {
            Expects.ForArgument.That(aColorMapText, "aColorMapText").HasCharacterByTrimmed();

            // Text holding a line break is read as a two-dimensional map; single-line text is read
            // as one row and checked with the line-map method.
            if (Judges.That(aColorMapText).Contains(Environment.NewLine)) {
                return IsEquivalentToRelativeMap(TalvoTecColorUtility.CreateColorMapFromText(aColorMapText));
            } else {
                return IsEquivalentToRelativeLineMap(TalvoTecColorUtility.CreateColorLineMapFromText(aColorMapText));
            }
        }
        /// <summary>
        /// IsEquivalentToRelativeMap
        /// </summary>
        public bool IsEquivalentToRelativeMap(string[,] aColorNameMap) {
            return IsEquivalentToRelativeMap(TalvoTecColorUtility.CreateColorMap(aColorNameMap));
        }
        /// <summary>
        /// IsEquivalentToRelativeMap
        /// </summary>
        public bool IsEquivalentToRelativeMap(Color[,] aColorMap) {
            Expects.ForArgument.That(aColorMap, "aColorMap").Rank.IsTwo();

            if (IsNull) {
                OnFailedInfoChanged(CreateExpectedMessage("equivalent to relative map", aColorMap));

                return false;
            }

            MatrixEnumerator<Color> lEnumerator = new MatrixEnumerator<Color>(aColorMap);

            ListModel<int> lColumnXs = new ListModel<int>();
            {
                // Fewer than three columns keeps only the left and right edges; otherwise the gap
                // is integer-divided, e.g. Width 9 with 5 columns gives 8 / 4 = 2 and columns 0,
                // 2, 4, 6, 8, and the last is always pinned to Width - 1 so rounding can't leave
                // the right edge unsampled.
                if (lEnumerator.ColumnCount < 3) {
                    lColumnXs.Add(0);
                    lColumnXs.Add(TargetBitmap.Width - 1);
                } else {
                    int lColumnGap = (TargetBitmap.Size.Width - 1) / (lEnumerator.ColumnCount - 1);

                    lColumnXs.Add(0);
                    for (int lColumnIndex = 1; lColumnIndex < lEnumerator.ColumnCount - 1; lColumnIndex++) {
                        lColumnXs.Add(lColumnIndex * lColumnGap);
                    }
                    lColumnXs.Add(TargetBitmap.Size.Width - 1);
                }
            }

            ListModel<int> lLineYs = new ListModel<int>();
            {
                // Rows are placed the same way: Height 10 with 4 lines gives 9 / 3 = 3 and rows 0,
                // 3, 6, 9.
                if (lEnumerator.LineCount < 3) {
                    lLineYs.Add(0);
                    lLineYs.Add(TargetBitmap.Height - 1);
                } else {
                    int lLineGap = (TargetBitmap.Size.Height - 1) / (lEnumerator.LineCount - 1);

                    lLineYs.Add(0);
                    for (int lLineIndex = 1; lLineIndex < lEnumerator.LineCount - 1; lLineIndex++) {
                        lLineYs.Add(lLineIndex * lLineGap);
                    }
                    lLineYs.Add(TargetBitmap.Size.Height - 1);
                }
            }

            // Captured by the delegate below; once set to false it is never set back to true.
            bool lIsEqual = true;
            lEnumerator.Enumerate(delegate(ref Color aCell, ref int aX, ref int aY) {
                // aX picks a column position and aY a row position from the lists built above, so
                // the map cell at (aX, aY) is compared with the pixel sampled at that spot.
                ColorJudge lJudge = new ColorJudge(TargetBitmap.GetPixel(lColumnXs[aX], lLineYs[aY]), String.Empty);
                if (!lJudge.Is(aCell)) {
                    OnFailedInfoChanged(CreateExpectedMessage("equivalent to relative map", aColorMap));

                    lIsEqual = false;
                    // MoveToOver is called right after the first mismatch, in the same branch that
                    // raises the failure message.
                    lEnumerator.MoveToOver();
                }
            });

            return lIsEqual;
        }
    }
}
