/*
 * Implements ICharConstraint with no effect: each check method has an empty body, ByteCount and
 * Code return the shared NullNumberConstraint.Instance, and the Failed accessors discard handlers.
 */
namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// <see cref="char"/>参照に対する制約を行いません。
    /// </summary>
    /// <seealso cref="CharConstraint"/>
    /// <changeLog>
    ///		<change v="1.0.0.0" day="2005/12/24">新規作成。</change>
    /// </changeLog>
    public class NullCharConstraint :ICharConstraint
    {
        #region Implementation of ICharConstraint

        /// <summary>
        /// Returns one shared object on every read, so no new number constraint is allocated per
        /// byte-count check.
        /// </summary>
        public INumberConstraint ByteCount
        {
            get{return NullNumberConstraint.Instance;}
        }

        public INumberConstraint Code
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void IsAscii()
        {
        }

        public void IsAlphabet()
        {
        }

        public void IsSpace()
        {
        }

        public void IsOneByte()
        {
        }

        public void IsTwoByte()
        {
        }

        public void IsNumber()
        {
        }

        public void IsTab()
        {
        }

        public void IsNewLine()
        {
        }

        public void Is(char anExpectedChar)
        {
        }

        public void IsNot(char aProhibitedChar)
        {
        }

        /// <summary>
        /// The empty add and remove keep no handler, so subscribing to Failed on this object never
        /// leads to a callback.
        /// </summary>
        public event System.EventHandler<TalvoTec.Judgements.JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        #endregion

        /// <summary>
        /// 文字の制約を行わないインスタンスです。
        /// </summary>
        internal static readonly ICharConstraint Instance = new NullCharConstraint();
    }
}
