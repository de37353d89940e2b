using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers {

    /// <summary>
    /// IObjectConstraintのNull実装です。
    /// </summary>
    public class NullObjectConstraint : IObjectConstraint {

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private NullObjectConstraint()
        {
            // 処理なし。
        }

        /// <summary>
        /// Every sub-constraint is also a null implementation, so chained checks stay silent too.
        /// </summary>
        public ITypeConstraint Type
        {
            get{ return NullTypeConstraint.Instance;}
        }

        public INumberConstraint HashCodes
        {
            get{ return NullNumberConstraint.Instance;}
        }

        public IStringConstraint Strings
        {
            get{ return NullStringConstraint.Instance;}
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        /// <param name="anExpectedObject"></param>
        public void Is(object anExpectedObject)
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        /// <param name="aProhibitedObject"></param>
        public void IsNot(object aProhibitedObject)
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsNull()
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsNotNull()
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void IsCreated()
        {
        }

        /// <summary>
        /// 処理は実行しません。
        /// </summary>
        public void InstanceIsCreated()
        {
        }

        /// <summary>
        /// 処理を行いません。
        /// </summary>
        /// <param name="anExpectedObject"></param>
        public void ReferenceIs(object anExpectedObject)
        {
        }

        /// <summary>
        /// 処理を行いません。
        /// </summary>
        /// <param name="aProhibitedObject"></param>
        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        /// <summary>
        /// 処理を行いません。
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed {
            // Handlers are neither stored nor raised, so subscribing never causes a failure report
            // and holds no reference to the subscriber.
            add{}
            remove{}
        }

        #region メンバ

        /// <summary>
        /// The private constructor makes this the only instance; callers share it.
        /// </summary>
        internal static readonly IObjectConstraint Instance = new NullObjectConstraint();

        #endregion

    } // end class
} // end namespace
