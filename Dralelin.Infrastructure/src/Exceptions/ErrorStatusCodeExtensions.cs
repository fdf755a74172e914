/*
 * Maps each ErrorStatusCode to the HTTP status sent for it.
 */
using System.Net;

namespace Dralelin.Infrastructure.Exceptions
{
    public static class ErrorStatusCodeExtensions
    {
        public static HttpStatusCode ToHttpStatusCode(this ErrorStatusCode errorStatusCode)
        {
            // Several codes share one status: InvalidArgument, FailedPrecondition and OutOfRange
            // give 400, ConcurrencyViolation and AlreadyExists give 409, and Unknown and Internal
            // give 500. The discard arm also returns 500, which covers values cast from integers
            // that are not named members.
            return errorStatusCode switch
            {
                ErrorStatusCode.Unknown => HttpStatusCode.InternalServerError,
                ErrorStatusCode.InvalidArgument => HttpStatusCode.BadRequest,
                ErrorStatusCode.FailedPrecondition => HttpStatusCode.BadRequest,
                ErrorStatusCode.OutOfRange => HttpStatusCode.BadRequest,
                ErrorStatusCode.Unauthenticated => HttpStatusCode.Unauthorized,
                ErrorStatusCode.PermissionDenied => HttpStatusCode.Forbidden,
                ErrorStatusCode.NotFound => HttpStatusCode.NotFound,
                ErrorStatusCode.ConcurrencyViolation => HttpStatusCode.Conflict,
                ErrorStatusCode.AlreadyExists => HttpStatusCode.Conflict,
                ErrorStatusCode.Internal => HttpStatusCode.InternalServerError,
                ErrorStatusCode.NotImplemented => HttpStatusCode.NotImplemented,
                _ => HttpStatusCode.InternalServerError,
            };
        }
    }
}
