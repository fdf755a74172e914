namespace Dralelin.Infrastructure.Exceptions
{
    /// <summary>
    /// The member order sets the numeric values, so new members belong at the end; ToHttpStatusCode
    /// maps each one.
    /// </summary>
    public enum ErrorStatusCode
    {
        /// <summary>
        /// Corresponds to HTTP status 500 (Internal Server Error).
        /// </summary>
        Unknown,

        /// <summary>
        /// Corresponds to HTTP status 400 (Bad Request).
        /// </summary>
        InvalidArgument,

        /// <summary>
        /// Corresponds to HTTP status 400 (Bad Request).
        /// </summary>
        FailedPrecondition,

        /// <summary>
        /// Corresponds to HTTP status 400 (Bad Request)
        /// </summary>
        OutOfRange,

        /// <summary>
        /// Corresponds to HTTP status 401 (Unauthorized).
        /// </summary>
        Unauthenticated,

        /// <summary>
        /// Corresponds to HTTP status 403 (Forbidden)
        /// </summary>
        PermissionDenied,

        /// <summary>
        /// Corresponds to HTTP status 404 (Not Found).
        /// </summary>
        NotFound,

        /// <summary>
        /// Corresponds to HTTP status 409 (Conflict).
        /// </summary>
        ConcurrencyViolation,

        /// <summary>
        /// Corresponds to HTTP status 409 (Conflict).
        /// </summary>
        AlreadyExists,

        /// <summary>
        /// Corresponds to HTTP status 500 (Internal Server Error).
        /// </summary>
        Internal,

        /// <summary>
        /// Corresponds to HTTP status 501 (Not Implemented).
        /// </summary>
        NotImplemented
    }
}
