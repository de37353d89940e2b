/*
 * Stands in for a boolean constraint when nothing should be checked. Every check method returns at
 * once. The Type, HashCodes and Strings properties return the shared instances of the matching
 * null constraint classes, so chained calls are no-ops too. The Failed event drops any handler it
 * is given, so no failure can ever be reported.
 */
using System;

using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers {
    /// <summary>
    /// 非null条件、条件記述途中などの条件用クラス
    /// CreateConstraint.About(null).IsFalse()などの処理が可能
    /// </summary>
    public class NullBooleanConstraint : IBooleanConstraint {
        /// <summary>
        /// Because the constructor is private, Instance is the only object of this class.
        /// </summary>
        private NullBooleanConstraint() {}

        internal static readonly IBooleanConstraint Instance = new NullBooleanConstraint();

        #region IBooleanConstraint メンバ
        public void IsTrue() { }
        public void IsFalse() { }
        #endregion

        #region IObjectConstraint メンバ
        public void ChangeTarget(bool aTargetBoolean, string aTargetName) { }

        public ITypeConstraint Type {
            get {return NullTypeConstraint.Instance;}
        }

        public INumberConstraint HashCodes {
            get {return NullNumberConstraint.Instance;}
        }

        public void Is(object anExpectedObject) { }
        public void IsNot(object aProhibitedObject) { }

        public void IsNull() { }
        public void IsNotNull() { }

        public void IsCreated() { }
        public void InstanceIsCreated() { }

        public void ReferenceIs(object anExpectedObject) { }
        public void ReferenceIsNot(object aProhibitedObject) { }
        #endregion

        #region IJudgementHandleable メンバ
        /// <summary>完全なnull抑制クラスなので、実装不要</summary>
        public event EventHandler<JudgementFailedEventArgs> Failed { add { } remove { } }
        #endregion

        #region IStringExpressionConditionalSettable メンバ
        public IStringConstraint Strings {
            get {return NullStringConstraint.Instance;}
        }
        #endregion
    }
}
