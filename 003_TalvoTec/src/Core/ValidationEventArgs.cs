/*
 * Carries one candidate item into a validating event. Handlers can set the inherited Cancel flag
 * to reject the item and leave a Message, which starts empty rather than null.
 */
using System.ComponentModel;

namespace TalvoTec.Core
{

    /// <summary>
    /// 値の入力時するイベントの引数です。
    /// </summary>
    public class ValidationEventArgs<TItem> : CancelEventArgs {

        private string _message = string.Empty;

        private TItem _inputingItem = default(TItem);

        public ValidationEventArgs( TItem anInputingItem )
        {
            _inputingItem = anInputingItem ;
        }

        public TItem InputingItem
        {
            get { return _inputingItem; }
        }

        public string Message
        {
            get{ return _message; }
            set{ _message = value; }
        }
    } // end class

} // end namespace
