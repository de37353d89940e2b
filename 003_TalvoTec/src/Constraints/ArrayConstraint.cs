/*
 * Wraps an array in an ArrayJudge and offers the inherited list checks plus a rank check. The same
 * judge goes to ListConstraint and is also kept here typed as ArrayJudge. That lets Rank reach the
 * array-only rank value, which it wraps in a NumberConstraint.
 */
using System;

using static TalvoTec.Framework.Expects;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints {
    /// <summary>
    /// Arrayに対し、条件設定を行うクラス
    /// </summary>
    public class ArrayConstraint : ListConstraint, IArrayConstraint {
        /// <summary>判断クラス</summary>
        private readonly ArrayJudge _arrayJudge;

        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public ArrayConstraint(Array aTargetArray, String aTargetName) : this(new ArrayJudge(aTargetArray, aTargetName)) {}

        /// <summary>インスタンスを初期化する</summary>
        internal ArrayConstraint(ArrayJudge aJudge) : base(aJudge) {
            ForArgument.That(aJudge, "aJudge").IsNotNull();
            _arrayJudge = aJudge;
        }
        #endregion


        #region IArrayConstraint メンバ
        /// <summary>ランクを条件設定するためのインスタンスを返す…Rank</summary>
        public INumberConstraint Rank {
            get {
                NumberConstraint constraint = new NumberConstraint(ArrayJudge.Rank);
                // The binding routes a failed rank check through this constraint's own failure
                // event.
                BindFailedEvent(constraint);
                return constraint;
            }
        }
        #endregion


        /// <summary>判定クラスを返すプロパティ…ArrayJudge</summary>
        protected ArrayJudge ArrayJudge {
            get {return _arrayJudge;}
        }
    }
}
