/*
 * Event data holding one message string, stored as given by the constructor and read back through
 * the read-only Message property.
 */
using System;

namespace TalvoTec.Core
{
    public class MessageEventArgs : EventArgs
    {
        #region Instance fields

        private string _message;

        #endregion

        public MessageEventArgs(string aMessage)
        {
            this._message = aMessage;
        }

        public string Message
        {
            get { return this._message; }
        }
    }
}
