/*
 * Wraps a Rectangle or RectangleF target, widened to float, and offers boolean checks on it:
 * equality, emptiness, containment of points and rectangles, and intersection. The coordinate,
 * edge, Location and Size properties each build a fresh child judge (NumberJudge, PointJudge or
 * SizeJudge) over one part of the target, bound under that member's name. Each check reports a
 * label and the expected value through OnFailedInfoChanged and returns false when the target is
 * null or the condition fails. Because of this, positive and negated forms both fail on a null
 * target.
 */
using System.Drawing;

namespace TalvoTec.Judgements {
    /// <summary>
    /// Rectangle / RectangleFに関する条件判断を定義するクラス(判断はすべてfloatで行う)
    /// </summary>
    public class RectangleJudge : ObjectJudge {
        /// <summary>条件対象のRectangleF(Rectangleは拡大して格納する)</summary>
        private readonly RectangleF _targetRectangleF = RectangleF.Empty;


        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public RectangleJudge(Rectangle aTargetRectangle, string aTargetName) : base(aTargetRectangle, aTargetName) {
            // Rectangle converts implicitly to RectangleF, so Rectangle(1, 2, 3, 4) is judged as
            // (1f, 2f, 3f, 4f) with the same float logic.
            _targetRectangleF = aTargetRectangle;
        }

        /// <summary>インスタンスを初期化する</summary>
        public RectangleJudge(RectangleF aTargetRectangleF, string aTargetName) : base(aTargetRectangleF, aTargetName) {
            _targetRectangleF = aTargetRectangleF;
        }

        /// <summary>条件対象をnullとしてインスタンスを初期化する</summary>
        internal RectangleJudge(string aTargetName) : base(null, aTargetName) {}
        #endregion


        #region プロパティ
        /// <summary>X座標…X</summary>
        public NumberJudge X { get { return CreateNumberJudge(_targetRectangleF.X, "X"); } }

        /// <summary>Y座標…Y</summary>
        public NumberJudge Y { get { return CreateNumberJudge(_targetRectangleF.Y, "Y"); } }

        /// <summary>幅…Width</summary>
        public NumberJudge Width { get { return CreateNumberJudge(_targetRectangleF.Width, "Width"); } }

        /// <summary>高さ…Height</summary>
        public NumberJudge Height { get { return CreateNumberJudge(_targetRectangleF.Height, "Height"); } }

        /// <summary>左端…Left</summary>
        public NumberJudge Left { get { return CreateNumberJudge(_targetRectangleF.Left, "Left"); } }

        /// <summary>上端…Top</summary>
        public NumberJudge Top { get { return CreateNumberJudge(_targetRectangleF.Top, "Top"); } }

        /// <summary>右端(X + Width)…Right</summary>
        public NumberJudge Right { get { return CreateNumberJudge(_targetRectangleF.Right, "Right"); } }

        /// <summary>下端(Y + Height)…Bottom</summary>
        public NumberJudge Bottom { get { return CreateNumberJudge(_targetRectangleF.Bottom, "Bottom"); } }

        /// <summary>左上の位置…Location</summary>
        public PointJudge Location {
            get {
                // A null target gets the null-target PointJudge, so its checks fail rather than
                // judging the (0, 0) location left in the field.
                PointJudge judge = TargetObject == null ? new PointJudge(TargetName) : new PointJudge(_targetRectangleF.Location, TargetName);
                BindFailedInfoChangedEvent(judge, "Location");
                return judge;
            }
        }

        /// <summary>大きさ…Size</summary>
        public SizeJudge Size {
            get {
                // Follows the same pattern as Location: a null target yields a value-less
                // SizeJudge; otherwise the child judges the stored Width and Height.
                SizeJudge judge = TargetObject == null ? new SizeJudge(TargetName) : new SizeJudge(_targetRectangleF.Size, TargetName);
                BindFailedInfoChangedEvent(judge, "Size");
                return judge;
            }
        }

        /// <summary>幅または高さがゼロ以下(面積なし)かどうか、nullの条件対象はfalse…IsEmpty</summary>
        public bool IsEmpty {
            get {
                // RectangleF.IsEmpty is true when width or height is zero or less, so (5, 5, 0,
                // 10) and (0, 0, -1, 3) count as empty. The null test matters because the
                // null-target constructor leaves RectangleF.Empty in the field, which would
                // otherwise pass.
                if(TargetObject == null || !_targetRectangleF.IsEmpty) {
                    OnFailedInfoChanged("empty");
                    return false;
                }
                return true;
            }
        }

        /// <summary>幅と高さがともにゼロより大きいかどうか、nullの条件対象はfalse…IsNotEmpty</summary>
        public bool IsNotEmpty {
            get {
                // A null target fails here too, so IsEmpty and IsNotEmpty are both false for it.
                if(TargetObject == null || _targetRectangleF.IsEmpty) {
                    OnFailedInfoChanged("not empty");
                    return false;
                }
                return true;
            }
        }
        #endregion


        #region "is"メソッド
        /// <summary>整数型の(x, y, width, height)と合致しているかどうか…Is</summary>
        public bool Is(int aX, int aY, int aWidth, int aHeight) { return Is(new RectangleF(aX, aY, aWidth, aHeight)); }

        /// <summary>小数型の(x, y, width, height)と合致しているかどうか…Is</summary>
        public bool Is(float aX, float aY, float aWidth, float aHeight) { return Is(new RectangleF(aX, aY, aWidth, aHeight)); }

        /// <summary>Rectangleと合致しているかどうか…Is</summary>
        public bool Is(Rectangle anExpectedRectangle) { return Is((RectangleF)anExpectedRectangle); }

        /// <summary>RectangleFと合致しているかどうか(nullの条件対象は常に非合致)…Is</summary>
        public bool Is(RectangleF anExpectedRectangleF) {
            // All four values are compared exactly, with no tolerance; the null test keeps a null
            // target from matching (0, 0, 0, 0).
            if(TargetObject == null || _targetRectangleF != anExpectedRectangleF) {
                OnFailedInfoChanged(CreateExpectedMessage(anExpectedRectangleF));
                return false;
            }
            return true;
        }

        /// <summary>整数型の(x, y, width, height)と合致していないかどうか…IsNot</summary>
        public bool IsNot(int aX, int aY, int aWidth, int aHeight) { return IsNot(new RectangleF(aX, aY, aWidth, aHeight)); }

        /// <summary>小数型の(x, y, width, height)と合致していないかどうか…IsNot</summary>
        public bool IsNot(float aX, float aY, float aWidth, float aHeight) { return IsNot(new RectangleF(aX, aY, aWidth, aHeight)); }

        /// <summary>Rectangleと合致していないかどうか…IsNot</summary>
        public bool IsNot(Rectangle aProhibitedRectangle) { return IsNot((RectangleF)aProhibitedRectangle); }

        /// <summary>RectangleFと合致していないかどうか(nullの条件対象は常にfalse)…IsNot</summary>
        public bool IsNot(RectangleF aProhibitedRectangleF) {
            // Without the null test, a null target would pass against any rectangle other than (0,
            // 0, 0, 0).
            if(TargetObject == null || _targetRectangleF == aProhibitedRectangleF) {
                OnFailedInfoChanged(CreateExpectedMessage("not", aProhibitedRectangleF));
                return false;
            }
            return true;
        }

        /// <summary>点を含むかどうか(右端・下端は含まない)…Contains</summary>
        public bool Contains(PointF aPointF) {
            // Left and top edges count as inside, right and bottom do not: target (0, 0, 10, 10)
            // contains (0, 0) but not (10, 5) or (5, 10). A target with zero width or height
            // contains no point.
            if(TargetObject == null || !_targetRectangleF.Contains(aPointF)) {
                OnFailedInfoChanged(CreateExpectedMessage("contains", aPointF));
                return false;
            }
            return true;
        }

        /// <summary>矩形全体を含むかどうか…Contains</summary>
        public bool Contains(RectangleF aRectangleF) {
            // Rectangle containment is inclusive on every side: target (0, 0, 10, 10) contains
            // itself and (2, 2, 8, 8), but not (2, 2, 9, 8), whose right edge is 11.
            if(TargetObject == null || !_targetRectangleF.Contains(aRectangleF)) {
                OnFailedInfoChanged(CreateExpectedMessage("contains", aRectangleF));
                return false;
            }
            return true;
        }

        /// <summary>点を含まないかどうか…NotContains</summary>
        public bool NotContains(Point aPoint) { return NotContains((PointF)aPoint); }

        /// <summary>点を含まないかどうか(nullの条件対象は常にfalse)…NotContains</summary>
        public bool NotContains(PointF aPointF) {
            // Points on the right or bottom edge pass here, since Contains excludes them.
            if(TargetObject == null || _targetRectangleF.Contains(aPointF)) {
                OnFailedInfoChanged(CreateExpectedMessage("not contains", aPointF));
                return false;
            }
            return true;
        }

        /// <summary>矩形全体を含まないかどうか(nullの条件対象は常にfalse)…NotContains</summary>
        public bool NotContains(RectangleF aRectangleF) {
            // Fails only when the argument fits fully inside; a rectangle that merely overlaps
            // passes.
            if(TargetObject == null || _targetRectangleF.Contains(aRectangleF)) {
                OnFailedInfoChanged(CreateExpectedMessage("not contains", aRectangleF));
                return false;
            }
            return true;
        }

        /// <summary>矩形と交差するかどうか…IntersectsWith</summary>
        public bool IntersectsWith(RectangleF aRectangleF) {
            // IntersectsWith uses strict comparisons, so rectangles that only share an edge do not
            // intersect: (0, 0, 10, 10) and (10, 0, 5, 5) fail this check.
            if(TargetObject == null || !_targetRectangleF.IntersectsWith(aRectangleF)) {
                OnFailedInfoChanged(CreateExpectedMessage("intersects with", aRectangleF));
                return false;
            }
            return true;
        }

        /// <summary>矩形と交差しないかどうか(nullの条件対象は常にfalse)…NotIntersectsWith</summary>
        public bool NotIntersectsWith(RectangleF aRectangleF) {
            // The edge-touching pair above passes here.
            if(TargetObject == null || _targetRectangleF.IntersectsWith(aRectangleF)) {
                OnFailedInfoChanged(CreateExpectedMessage("not intersects with", aRectangleF));
                return false;
            }
            return true;
        }
        #endregion


        /// <summary>値をメンバー名で結び付けたNumberJudgeを作る(nullの条件対象なら値なし)</summary>
        private NumberJudge CreateNumberJudge(float aValue, string aMemberName) {
            // A null target yields a value-less NumberJudge so its checks fail; otherwise the
            // value comes from the stored rectangle, e.g. Right of (3, 0, 4, 1) is 7.
            NumberJudge judge = TargetObject == null ? new NumberJudge(TargetName) : new NumberJudge(aValue, TargetName);
            // Every property read creates a new child and binds it under the property's member
            // name.
            BindFailedInfoChangedEvent(judge, aMemberName);
            return judge;
        }
    }
}
