/*
 * Judges an EnvironmentInfo object under the target name "Environment". It offers a StringJudge
 * over the active configuration name and a debug check built on it. The public constructor creates
 * a new EnvironmentInfo for each judge. The inherited object checks are redeclared as private
 * members that only forward to the base class.
 */
using System;
using TalvoTec.Core;

namespace TalvoTec.Judgements
{
    /// <summary>
    /// NKiwiのプロセスの値を検査するジャッジです。
    /// </summary>
    public class EnvironmentInfoJudge : ObjectJudge
    {
        /// <summary>
        /// <see cref="EnvironmentInfoJudge"/>クラスの新しいインスタンスを生成します。
        /// </summary>
        public EnvironmentInfoJudge()
            : this(new EnvironmentInfo())
        { }
        private readonly EnvironmentInfo _targetEnvironment;

        private EnvironmentInfoJudge(EnvironmentInfo aTargetEnvironment)
            : base(aTargetEnvironment, "Environment")
        {
            this._targetEnvironment = aTargetEnvironment;
        }
        internal EnvironmentInfo TargetEnvironment
        {
            get { return this._targetEnvironment; }
        }
        /// <summary>
        /// 現在アクティブになっている構成情報の名前を取得します。
        /// </summary>
        /// <value>現在アクティブになっている構成情報の名前。</value>
        public StringJudge ActiveCofigurationName
        {
            get
            {
                // A new StringJudge is built on each read and tied to this judge's failure info
                // under the name "ActiveCofigurationName" by BindFailedInfoChangedEvent.
                StringJudge result = new StringJudge(TargetEnvironment.ActiveConfigName, this.TargetName);
                this.BindFailedInfoChangedEvent(result, "ActiveCofigurationName");
                return result;
            }
        }
        /// <summary>
        /// このNKiwiの動作モードがデバッグ状態にあるかどうか検査します。
        /// </summary>
        public bool IsDebugging
        {
            // Lower-cases first, so "Debug" or "x64DEBUG" give true and "Release" gives false. A
            // null ActiveConfigName leads LowerCase to a judge over null, whose Contains returns
            // false.
            get { return this.ActiveCofigurationName.LowerCase.Contains("debug"); }
        }

        public override JudgementFailedInfo FailedInfo
        {
            get
            {
                // Adds nothing to the base value; the override only passes base.FailedInfo
                // through.
                return base.FailedInfo;
            }
        }

        /// <summary>
        /// Being private, this and the members below are what their names resolve to inside this
        /// class; each returns or calls the base member unchanged.
        /// </summary>
        private StringJudge Strings
        {
            get
            {
                return base.Strings;
            }
        }

        private NumberJudge HashCode
        {
            get
            {
                return base.HashCode;
            }
        }

        private TypeJudge Type
        {
            get
            {
                return base.Type;
            }
        }

        private bool IsNull
        {
            get
            {
                return base.IsNull;
            }
        }

        private bool IsNotNull
        {
            get
            {
                return base.IsNotNull;
            }
        }

        private bool InstanceIsCreated
        {
            get
            {
                return base.InstanceIsCreated;
            }
        }

        private bool Is(object anExpectedObject)
        {
            return base.Is(anExpectedObject);
        }

        private bool IsNot(object aProhibitedObject)
        {
            return base.IsNot(aProhibitedObject);
        }

        private bool ReferenceIs(object anExpectedObject)
        {
            return base.ReferenceIs(anExpectedObject);
        }

        private bool ReferenceIsNot(object aProhibitedObject)
        {
            return base.ReferenceIsNot(aProhibitedObject);
        }
    }
}
