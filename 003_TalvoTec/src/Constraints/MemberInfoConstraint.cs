/*
 * Wraps a MemberInfoJudge as a constraint whose only added check is on the member's name, handed
 * out as a StringConstraint bound with BindFailedEvent.
 */
using System.Reflection;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints {
    public class MemberInfoConstraint : ObjectConstraint, IMemberInfoConstraint {
        private readonly MemberInfoJudge _memberInfoJudge;

        // -------------------------
        // Public
        // -------------------------

        public MemberInfoConstraint(MemberInfo anInfo, string aName)
            : this(new MemberInfoJudge(anInfo, aName)) {
        }

        public MemberInfoConstraint(MemberInfoJudge aJudge)
            : base(aJudge) {
            _memberInfoJudge = aJudge;
        }

        // -------------------------
        // Protected
        // -------------------------
        protected MemberInfoJudge MemberInfoJudge {
            get {
                return _memberInfoJudge;
            }
        }

        // -------------------------
        // Public
        // ON: JudgementTargetString
        // -------------------------
        /// <summary>
        /// Name
        /// </summary>
        public IStringConstraint Name {
            get {
                // A fresh constraint is made per read over the judge's Name value; nothing is
                // cached.
                StringConstraint lConstraint = new StringConstraint(MemberInfoJudge.Name);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
    }
}
