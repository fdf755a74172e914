/*
 * Exception raised when a service reports that access is forbidden, as ServiceAnswerXmlParser does
 * for status 403.
 */
using System;

namespace Dralelin.Communication
{
    public sealed class AccessDeniedException : Exception
    {
        public AccessDeniedException() { }

        public AccessDeniedException(string message) : base(message) { }

        public AccessDeniedException(string message, Exception ex) : base(message, ex) { }
    }
}
