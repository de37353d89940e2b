/*
 * Checks one character against expectations by passing each test to a CharJudge. Each check method
 * reads a boolean from the judge and calls the inherited OnFailed only when that value is false,
 * and returns nothing to the caller. The ByteCount and Code properties give numeric sub-checks.
 * Each access wraps the judge's matching value in a new NumberConstraint and passes it to
 * BindFailedEvent before returning it. The same judge instance goes to the base class and is also
 * kept here in a typed field.
 */
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
    public class CharConstraint : ObjectConstraint, ICharConstraint
    {
        #region Instance fields

        /// <summary>
        /// This is the same instance given to the base constructor, kept with its own type so the
        /// character checks can reach it.
        /// </summary>
        private readonly CharJudge _charJudge;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds a judge from the character and its name, then chains to the internal constructor.
        /// </summary>
        public CharConstraint(char aTargetChar, string aTargetName)
            : this(new CharJudge(aTargetChar, aTargetName))
        {
        }

        internal CharConstraint(CharJudge aJudge) : base(aJudge)
        {
            _charJudge = aJudge;
        }

        #endregion

        #region Properties

        public INumberConstraint ByteCount
        {
            get
            {
                // A new constraint is built on every get, so no instance is reused between
                // accesses.
                var numberConstraint = new NumberConstraint(this.CharJudge.ByteCount);
                this.BindFailedEvent(numberConstraint);
                return numberConstraint;
            }
        }

        public INumberConstraint Code
        {
            get
            {
                var numberConstraint = new NumberConstraint(this.CharJudge.Code);
                this.BindFailedEvent(numberConstraint);
                return numberConstraint;
            }
        }

        #endregion

        #region Protected properties

        protected CharJudge CharJudge
        {
            get { return _charJudge; }
        }

        #endregion

        #region Methods

        public void IsAscii()
        {
            if (!this.CharJudge.IsAscii)
            {
                this.OnFailed();
            }
        }

        public void IsAlphabet()
        {
            if (!this.CharJudge.IsAlphabet)
            {
                this.OnFailed();
            }
        }

        public void IsSpace()
        {
            if (!this.CharJudge.IsSpace)
            {
                this.OnFailed();
            }
        }

        public void IsOneByte()
        {
            if (!this.CharJudge.IsOneByte)
            {
                this.OnFailed();
            }
        }

        public void IsTwoByte()
        {
            if (!this.CharJudge.IsTwoByte)
            {
                this.OnFailed();
            }
        }

        public void IsNumber()
        {
            if (!this.CharJudge.IsNumber)
            {
                this.OnFailed();
            }
        }

        public void IsTab()
        {
            if (!this.CharJudge.IsTab)
            {
                this.OnFailed();
            }
        }

        public void IsNewLine()
        {
            if (!this.CharJudge.IsNewLine)
            {
                this.OnFailed();
            }
        }

        /// <summary>
        /// Fails when the judge's Is check on anExpectedChar returns false.
        /// </summary>
        public void Is(char anExpectedChar)
        {
            if (!this.CharJudge.Is(anExpectedChar))
            {
                this.OnFailed();
            }
        }

        /// <summary>
        /// Fails when the judge's IsNot check on aProhibitedChar returns false.
        /// </summary>
        public void IsNot(char aProhibitedChar)
        {
            if (!this.CharJudge.IsNot(aProhibitedChar))
            {
                this.OnFailed();
            }
        }

        #endregion
    }
}
