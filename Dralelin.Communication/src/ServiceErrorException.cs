using System;

namespace Dralelin.Communication
{
    /// <summary>
    /// Exception that is thrown if there was an error in the Service or in the Contract-Service communication an the client has to be aware of this Error
    /// </summary>
    public sealed class ServiceErrorException : Exception
    {
	    public required string Method { get; init; }

	    public required string ExceptionType { get; init; }

        private string? stackTrace;

        /// <summary>
        /// Returns the server-side stack trace, not where this client-side object was thrown.
        /// </summary>
        public override string? StackTrace => this.stackTrace;

        public ServiceErrorException() { }

        private ServiceErrorException(string message) : base(message) { }

        /// <summary>
        /// Builds the inner chain recursively, so nested server exceptions keep their depth.
        /// </summary>
        private ServiceErrorException(string message, LightWeightException innerException) : base(message, CreateServiceErrorException(innerException)) { }

        /// <summary>
        /// Method and ExceptionType are required members and are always copied from the serialized
        /// exception.
        /// </summary>
        public static ServiceErrorException CreateServiceErrorException(LightWeightException ex)
        {
	        return ex.InnerException != null
                ? new ServiceErrorException(ex.Message, ex.InnerException) { Method = ex.Method, ExceptionType = ex.ExceptionType, Source = ex.Source, stackTrace = ex.StackTrace }
                : new ServiceErrorException(ex.Message) { Method = ex.Method, ExceptionType = ex.ExceptionType, Source = ex.Source, stackTrace = ex.StackTrace };
        }
    }
}
