using System;

namespace Dralelin.Communication
{
    /// <summary>
    /// Exception that is thrown if Parser cant handle the ContentType of the ReceiveContext
    /// </summary>
    public class ParserNotSupportedException : Exception
    {
        public ParserNotSupportedException() { }

        public ParserNotSupportedException(string message) : base(message) { }

        public ParserNotSupportedException(string message, Exception? ex = null) : base(message, ex) { }
    }
}
