/*
 * Pairs a friendly exception with an enum code of any type, an optional detailed message and an
 * ErrorStatusCode whose HTTP mapping is computed on each read.
 */
using Dralelin.Infrastructure.Exceptions;
using Briraria;
using System;
using System.Net;

namespace Dralelin.Infrastructure
{
    public class FriendlyCodeException :  FriendlyException, ICodeException, IHasStatusCode
    {
        public Enum ExceptionCode { get; }

        public string DetailedMessage { get; }

        public ErrorStatusCode StatusCode { get; }

        public HttpStatusCode HttpStatusCode => StatusCode.ToHttpStatusCode();

        /// <summary>
        /// This constructor sets no message or detail, so StatusCode stays Unknown and
        /// HttpStatusCode reports 500.
        /// </summary>
        public FriendlyCodeException(Enum ExceptionCode)
        {
            this.ExceptionCode = ExceptionCode;
        }

        public FriendlyCodeException(Enum ExceptionCode, string friendlyMessage, string detailedMessage = default, ErrorStatusCode statusCode = ErrorStatusCode.Unknown) : base(friendlyMessage)
        {
            this.ExceptionCode = ExceptionCode;
            DetailedMessage = detailedMessage;
            StatusCode = statusCode;
        }

        private FriendlyCodeException()
        {
            ExceptionCode = default!;
        }
    }
}
