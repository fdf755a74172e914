/*
 * Exception carrying the HTTP status to report, an optional user-facing message and an optional
 * enum error code.
 */
using System;
using System.Net;

namespace Dralelin.Communication
{
    public class ServerException : Exception
    {
        /// <summary>
        /// Left at 0 by the parameterless constructor; the constructors that take no status set
        /// InternalServerError (500) instead.
        /// </summary>
        public HttpStatusCode HttpStatusCode { get; set; }

        public string FriendlyMessage { get; set; } = string.Empty;
        
        public Enum? ExceptionCode { get; set; }

        public ServerException() { }

        public ServerException(string message, HttpStatusCode httpErrorCode) : base(message)
        {
            HttpStatusCode = httpErrorCode;
        }

        public ServerException(string message, Exception? innerException, HttpStatusCode httpErrorCode) : base(message, innerException)
        {
            HttpStatusCode = httpErrorCode;
        }

        public ServerException(string message) : this(message, HttpStatusCode.InternalServerError) { }

        public ServerException(string message, Exception? innerException) : this(message, innerException, HttpStatusCode.InternalServerError) { }

        /// <summary>
        /// Chains to the three-argument constructor, so the status and inner exception are set
        /// before ExceptionCode.
        /// </summary>
        public ServerException(string message, Exception? innerException, HttpStatusCode httpStatusCode, Enum exceptionCode) : this(message, innerException, httpStatusCode) =>
            ExceptionCode = exceptionCode;
    }
}
