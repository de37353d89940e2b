/*
 * Wraps a Point or PointF target, widened to float, and offers boolean checks on it: equality,
 * inequality and whether it lies inside a rectangle. The X and Y properties hand out NumberJudge
 * objects for further checks on one coordinate. Every check fails, reporting a label and the
 * expected value through OnFailedInfoChanged, when the target is null or the condition does not
 * hold. So a negated check is not the plain opposite of its positive form, because both fail on a
 * null target.
 */
using System.Drawing;

namespace TalvoTec.Judgements {
    /// <summary>
    /// Point / PointFに関する条件判断を定義するクラス(判断はすべてfloatで行う)
    /// </summary>
    public class PointJudge : ObjectJudge {
        /// <summary>条件対象のPointF(Pointは拡大して格納する)</summary>
        private readonly PointF _targetPointF = PointF.Empty;


        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public PointJudge(Point aTargetPoint, string aTargetName) : base(aTargetPoint, aTargetName) {
            // Point converts implicitly to PointF, so Point(3, 4) is stored as (3f, 4f) and judged
            // by the same float logic as a PointF target.
            _targetPointF = aTargetPoint;
        }

        /// <summary>インスタンスを初期化する</summary>
        public PointJudge(PointF aTargetPointF, string aTargetName) : base(aTargetPointF, aTargetName) {
            _targetPointF = aTargetPointF;
        }

        /// <summary>条件対象をnullとしてインスタンスを初期化する</summary>
        internal PointJudge(string aTargetName) : base(null, aTargetName) {}
        #endregion


        #region プロパティ
        /// <summary>条件対象のX座標を取得する…X</summary>
        public NumberJudge X { get { return CreateNumberJudge(_targetPointF.X, "X"); } }

        /// <summary>条件対象のY座標を取得する…Y</summary>
        public NumberJudge Y { get { return CreateNumberJudge(_targetPointF.Y, "Y"); } }
        #endregion


        #region "is"メソッド
        /// <summary>整数型の(x, y)と合致しているかどうか…Is</summary>
        public bool Is(int anExpectedX, int anExpectedY) { return Is(new PointF(anExpectedX, anExpectedY)); }

        /// <summary>小数型の(x, y)と合致しているかどうか…Is</summary>
        public bool Is(float anExpectedX, float anExpectedY) { return Is(new PointF(anExpectedX, anExpectedY)); }

        /// <summary>Pointと合致しているかどうか…Is</summary>
        public bool Is(Point anExpectedPoint) { return Is((PointF)anExpectedPoint); }

        /// <summary>PointFと合致しているかどうか(nullの条件対象は常に非合致)…Is</summary>
        public bool Is(PointF anExpectedPointF) {
            // The null test must come first: a null-target instance leaves _targetPointF at
            // PointF.Empty, which is (0, 0), so without it Is(0, 0) would pass. Both coordinates
            // are compared exactly, with no tolerance.
            if(TargetObject == null || _targetPointF != anExpectedPointF) {
                OnFailedInfoChanged(CreateExpectedMessage(anExpectedPointF));
                return false;
            }
            return true;
        }

        /// <summary>整数型の(x, y)と合致していないかどうか…IsNot</summary>
        public bool IsNot(int aX, int aY) { return IsNot(new PointF(aX, aY)); }

        /// <summary>小数型の(x, y)と合致していないかどうか…IsNot</summary>
        public bool IsNot(float aX, float aY) { return IsNot(new PointF(aX, aY)); }

        /// <summary>Pointと合致していないかどうか…IsNot</summary>
        public bool IsNot(Point aProhibitedPoint) { return IsNot((PointF)aProhibitedPoint); }

        /// <summary>PointFと合致していないかどうか(nullの条件対象は常にfalse)…IsNot</summary>
        public bool IsNot(PointF aProhibitedPointF) {
            // The null test is what makes a null target fail; the stored (0, 0) would otherwise
            // pass against any other point.
            if(TargetObject == null || _targetPointF == aProhibitedPointF) {
                OnFailedInfoChanged(CreateExpectedMessage("not", aProhibitedPointF));
                return false;
            }
            return true;
        }

        /// <summary>Rectangleの内側にあるかどうか(右端・下端は含まない)…IsContainedInThe</summary>
        public bool IsContainedInThe(Rectangle aRectangle) { return IsContainedInThe((RectangleF)aRectangle); }

        /// <summary>RectangleFの内側にあるかどうか(右端・下端は含まない)…IsContainedInThe</summary>
        public bool IsContainedInThe(RectangleF aRectangle) {
            // RectangleF.Contains counts the left and top edges as inside but not the right and
            // bottom ones: for rectangle (0, 0, 10, 10), point (0, 0) is inside and (10, 5) is
            // outside.
            if(TargetObject == null || !aRectangle.Contains(_targetPointF)) {
                OnFailedInfoChanged(CreateExpectedMessage("contained in the", aRectangle));
                return false;
            }
            return true;
        }

        /// <summary>Rectangleの外側にあるかどうか…IsNotContainedInThe</summary>
        public bool IsNotContainedInThe(Rectangle aRectangle) { return IsNotContainedInThe((RectangleF)aRectangle); }

        /// <summary>RectangleFの外側にあるかどうか(nullの条件対象は常にfalse)…IsNotContainedInThe</summary>
        public bool IsNotContainedInThe(RectangleF aRectangle) {
            // Because the right and bottom edges are excluded, a point on them, such as (10, 5)
            // for (0, 0, 10, 10), passes this check.
            if(TargetObject == null || aRectangle.Contains(_targetPointF)) {
                OnFailedInfoChanged(CreateExpectedMessage("not contained in the", aRectangle));
                return false;
            }
            return true;
        }
        #endregion


        /// <summary>値をメンバー名で結び付けたNumberJudgeを作る(nullの条件対象なら値なし)</summary>
        private NumberJudge CreateNumberJudge(float aValue, string aMemberName) {
            // A null target yields a value-less NumberJudge so that its checks fail too, instead
            // of judging the zero left in _targetPointF.
            NumberJudge judge = TargetObject == null ? new NumberJudge(TargetName) : new NumberJudge(aValue, TargetName);
            // A new child is created and bound under the member name on every property read.
            BindFailedInfoChangedEvent(judge, aMemberName);
            return judge;
        }
    }
}
