using System.Reflection;

namespace TalvoTec.Judgements
{
    /// <summary>
    /// MemberInfo 에 대한 속성을 검사후 판정 결과를 도출.
    /// </summary>
    public class MemberInfoJudge : ObjectJudge
    {
        #region Fields

        /// <summary>
        /// Stays null when built with the name-only constructor, which is why Name checks IsNull
        /// before reading it.
        /// </summary>
        private readonly MemberInfo _targetMemberInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// 판정 대상의 참조와 이름으로 초기화.
        /// </summary>
        public MemberInfoJudge(MemberInfo anInfo, string aName)
            : base(anInfo, aName)
        {
            this._targetMemberInfo = anInfo;
        }

        /// <summary>
        /// 판정 대상 없이 이름으로만 초기화.
        /// </summary>
        internal MemberInfoJudge(string aName)
            : base(null, aName)
        {
        }

        #endregion


        #region 판정을 위한 Properties(StaticParameters)



        /// <summary>
        /// May be null; callers must check IsNull first, as Name does.
        /// </summary>
        protected MemberInfo TargetMemberInfo => this._targetMemberInfo;

        /// <summary>
        /// 대상 MemberInfo 인스턴스의 Name 속성을 판정하는 StringJudge 인스턴스를 반환한다.
        /// </summary>
        public StringJudge Name
        {
            get
            {
                StringJudge judge = null;
                // A null target yields a string judge over null, so checks on Name still report a
                // failure instead of throwing a null reference error.
                if (this.IsNull)
                {
                    judge = new StringJudge(null, this.TargetName);
                }
                else
                {
                    judge = new StringJudge(this.TargetMemberInfo.Name, this.TargetName);
                }

                //열린 Judge가 실패시 ConstraintProvider를 통하여 묵시적으로 실패상태 알리기!
                this.BindFailedInfoChangedEvent(judge, "Name");
                // The child judge is bound before it is returned, so a failure on Name is reported
                // through this judge's target.
                return judge;
            }
        }

        #endregion
    }
}
