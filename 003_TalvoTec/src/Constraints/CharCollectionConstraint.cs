/*
 * Checks a character sequence with three rules (ASCII, number, number or period). It reads each
 * result from a CharCollectionJudge and calls the inherited OnFailed when the result is false.
 */
using System.Collections.Generic;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
    public class CharCollectionConstraint : ListConstraint, ICharCollectionConstraint
    {
        private readonly CharCollectionJudge _charsJudge;

        public CharCollectionConstraint(IEnumerable<char> someCharacters, string aTargetName)
            : this(new CharCollectionJudge(someCharacters, aTargetName))
        {
        }


        public CharCollectionConstraint(CharCollectionJudge aJudge) : base(aJudge)
        {
            // The ListConstraint base gets this same judge, so the list checks and these character
            // checks look at one target.
            this._charsJudge = aJudge;
        }

        internal CharCollectionJudge CharsJudge => this._charsJudge;


        public void IsAscii()
        {
            if (!this.CharsJudge.IsAscii)
            {
                this.OnFailed();
            }
        }

        public void IsNumber()
        {
            if (!this.CharsJudge.IsNumber)
            {
                this.OnFailed();
            }
        }

        public void IsNumberOrPeriod()
        {
            if (!this.CharsJudge.IsNumberOrPeriod)
            {
                this.OnFailed();
            }
        }
    }
}
