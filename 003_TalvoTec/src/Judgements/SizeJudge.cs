/*
 * Judges a Size or SizeF target, holding it as a SizeF so integer and float sizes are compared the
 * same way. Each derived property (Bounds, Area, Width, Height, WidthAndHeight) builds a fresh
 * sub-judge on every read. When this judge's target is null, that sub-judge has no target. Each
 * sub-judge's failure reports are bound to this judge under the property's name. All Is and IsNot
 * overloads convert their arguments to SizeF and delegate to the SizeF overload. That overload
 * alone decides, and on failure it reports an expected-value message and returns false.
 */
using System.Drawing;

using TalvoTec.Core;
using TalvoTec.Constraints;

namespace TalvoTec.Judgements {
    /// <summary>
    /// Sizeに関する条件判断を定義するクラス
    /// </summary>
    public class SizeJudge : ObjectJudge {
        /// <summary>条件対象のSizeFを格納する入れ物</summary>
        private readonly SizeF _targetSizeF = new SizeF(0, 0);


        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public SizeJudge(Size aTargetSize)
            : this(aTargetSize, string.Empty) {}

        /// <summary>インスタンスを初期化する</summary>
        public SizeJudge(SizeF aTargetSize) 
            : this(aTargetSize, string.Empty) {}

        /// <summary>インスタンスを初期化する</summary>
        public SizeJudge(Size aTargetSize, string aTargetName) : base(aTargetSize, aTargetName) {
            // The Size is passed to the base as given, while the field keeps a float copy; integer
            // widths above 16777216 may lose precision in that copy.
            _targetSizeF = new SizeF(aTargetSize.Width, aTargetSize.Height);
        }

        /// <summary>インスタンスを初期化する</summary>
        public SizeJudge(SizeF aTargetSizeF, string aTargetName) : base(aTargetSizeF, aTargetName) {
            _targetSizeF = aTargetSizeF;
        }

        /// <summary>条件対象をnullとしてインスタンスを初期化する</summary>
        internal SizeJudge(string aTargetName) : base(null, aTargetName){ }
        #endregion


        #region プロパティ
        /// <summary>条件対象のBoundsをwidth=X,height=Y、X,Y=0として取得する…Bounds</summary>
        public RectangleJudge Bounds {
            get {
                RectangleJudge judge = null;
                // With a null target, the field keeps its initial (0, 0), so each getter checks
                // IsNull first and builds a judge from the name alone instead of reading those
                // zeros.
                if(IsNull) {
                    judge = new RectangleJudge(TargetName);
                } else {
                    // The rectangle sits at the origin: a target of Size(3, 4) gives RectangleF(0,
                    // 0, 3, 4).
                    judge = new RectangleJudge(new RectangleF(0, 0, _targetSizeF.Width, _targetSizeF.Height), TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Bounds");

                return judge;
            }
        }

        /// <summary>条件対象の面積を取得する...Area</summary>
        public NumberJudge Area {
            get {
                NumberJudge judge = null;
                if(IsNull) {
                    judge = new NumberJudge(TargetName);
                } else {
                    // Area is width times height in float: Size(2, 3) gives 6, and two negative
                    // sides such as (-2, -3) also give a positive 6.
                    judge = new NumberJudge(_targetSizeF.Width * _targetSizeF.Height, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Area");

                return judge;
            }
        }

        /// <summary>条件対象の幅を取得する...Width</summary>
        public NumberJudge Width {
            get {
                NumberJudge judge = null;
                if(IsNull) {
                    judge = new NumberJudge(TargetName);
                } else {
                    judge = new NumberJudge(_targetSizeF.Width, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Width");

                return judge;
            }
        }

        /// <summary>条件対象の高さを取得する...Height</summary>
        public NumberJudge Height {
            get {
                NumberJudge judge = null;
                if(IsNull) {
                    judge = new NumberJudge(TargetName);
                } else {
                    judge = new NumberJudge(_targetSizeF.Height, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Height");

                return judge;
            }
        }


        /// <summary>幅と高さのコレクションを取得する...WidthAndHeight</summary>
        public NumberCollectionJudge WidthAndHeight {
            get {
                NumberCollectionJudge judge = null;
                if(IsNull) {
                    judge = new NumberCollectionJudge(TargetName);
                } else {
                    // The pair is always width first, then height, as a two-element float array.
                    judge = new NumberCollectionJudge(new[] {_targetSizeF.Width, _targetSizeF.Height}, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "WidthAndHeight");

                return judge;
            }
        }

        /// <summary>条件対象の横と下の大きさがマイナスではないかどうか、ture=非マイナス / false=マイナス…WidthAndHeightIsGreaterThanMinus</summary>
        public bool WidthAndHeightIsGreaterThanMinus {
            // Width and Height each build and bind a new judge on every read. The && stops after a
            // failing width, so height is not judged in that case. Zero passes here.
            get {return Width.IsGreaterThanOrEqualTo(0) && Height.IsGreaterThanOrEqualTo(0);}
        }

        /// <summary>条件対象の横と下の大きさがゼロよりも大きいかどうか、ture=ゼロよりも大きい（ゼロではない/マイナスでもない）/ false=ゼロまたはマイナスを含む…WidthAndHeightIsGreaterThanZero</summary>
        public bool WidthAndHeightIsGreaterThanZero {
            // The test is strictly positive, so Size(0, 5) fails on width alone.
            get {return Width.IsGreaterThan(0) && Height.IsGreaterThan(0);}
        }

        /// <summary>条件対象のTargetSizeFを返す影プロパティ…TargetSizeF</summary>
        protected SizeF TargetSizeF {
            get { return _targetSizeF; }
        }
        #endregion


        #region "is"メソッド
        /// <summary>整数型の(width, height)と合致しているかどうか、true=合致 / false=非合致…Is</summary>
        public bool Is(int anExpectedWidth, int anExpectedHeight) {
            // Integer pairs are widened to float before the single comparison in Is(SizeF), so
            // Is(3, 4) and Is(3f, 4f) agree.
            return Is(new SizeF(anExpectedWidth, anExpectedHeight));
        }

        /// <summary>小数型の(width, height)と合致しているかどうか、true=合致 / false=非合致…Is</summary>
        public bool Is(float anExpectedWidth, float anExpectedHeight) {
            return Is(new SizeF(anExpectedWidth, anExpectedHeight));
        }


        /// <summary>整数型のSizeと合致しているかどうか、true=合致 / false=非合致…Is</summary>
        public bool Is(Size anExpectedSize) {
            return Is(new SizeF(anExpectedSize.Width, anExpectedSize.Height));
        }

        /// <summary>条件対象の(width, height)が、小数型のSizeFと合致しているかどうか、true=合致 / false=非合致…Is</summary>
        /// <remarks>本メソッドのみ実装を行い、他のメソッドを本メソッドに移譲して判断を行う</remarks>
        public bool Is(SizeF anExpectedSizeF) {
            // The comparison is exact float equality on both sides, and a null target fails
            // whatever size is expected.
            if(IsNull || TargetSizeF != anExpectedSizeF) {
                OnFailedInfoChanged(CreateExpectedMessage(anExpectedSizeF));
                return false;
            }
            return true;
        }


        /// <summary>整数型の(width, height)の非合致を求める場合、true=非合致 / false=合致…IsNot</summary>
        public bool IsNot(int aWidth, int aHeight) {
            return IsNot(new SizeF(aWidth, aHeight));
        }

        /// <summary>小数型の(width, height)の非合致を求める場合、true=非合致 / false=合致…IsNot</summary>
        public bool IsNot(float aWidth, float aHeight) {
            return IsNot(new SizeF(aWidth, aHeight));
        }

        /// <summary>Sizeの非合致を求める場合、true=非合致 / false=合致…IsNot</summary>
        public bool IsNot(Size aProhibitedSize) {
            return IsNot(new SizeF(aProhibitedSize.Width, aProhibitedSize.Height));
        }

        /// <summary>SizeFの非合致を求める場合、true=非合致 / false=合致…IsNot</summary>
        /// <remarks>本メソッドのみ実装を行い、他のメソッドを本メソッドに移譲して判断を行う</remarks>
        public bool IsNot(SizeF aProhibitedSize) {
            // A null target also fails here, so for a null target Is and IsNot both return false
            // rather than being opposites.
            if(IsNull || TargetSizeF == aProhibitedSize) {
                OnFailedInfoChanged(CreateExpectedMessage("not", aProhibitedSize));
                return false;
            }
            return true;
        }
        #endregion
    }
}
