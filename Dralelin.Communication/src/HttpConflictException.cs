/*
 * Exception for a conflict reply, with a separate message meant for display.
 */
using System;

namespace Dralelin.Communication
{
    public class HttpConflictException : Exception
    {
        /// <summary>
        /// Empty rather than null unless a caller assigns one.
        /// </summary>
        public string FriendlyMessage { get; set; } = string.Empty;

        public HttpConflictException() { }

        public HttpConflictException(string message) : base(message) { }

        public HttpConflictException(string message, Exception innerException) : base(message, innerException) { }
    }
}
