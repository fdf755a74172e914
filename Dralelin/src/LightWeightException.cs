/*
 * Turns an exception and its chain of inner exceptions into a plain object of strings and an
 * optional int code that serializers can carry. The constructor copies the message, source and
 * type name, and the stack trace unless told to omit it. It then recurses into the inner
 * exception, producing one object per exception in the chain.
 */
namespace Dralelin;

using Briraria.Diagnostics;
using System;
using System.Diagnostics.CodeAnalysis;
using Dralelin.Infrastructure.Exceptions;

public sealed class LightWeightException
{
	private static readonly ILog Log = LogManager.GetLog(typeof(LightWeightException));

	private LightWeightException()
	{ }

	public LightWeightException(Exception exception, bool omitStacktrace = false)
	{
		if (exception == null) throw new ArgumentNullException(nameof(exception));

		Message = exception.Message;
		if (!omitStacktrace) StackTrace = exception.StackTrace;
		Source = exception.Source;
		ExceptionType = exception.GetType().AssemblyQualifiedName;

		if (exception is ICodeException codeException)
		{
			// Only codes whose enum underlying type is Int32 are stored; any other type leaves
			// ExceptionCode and CodeType null and logs a warning.
			if (codeException.ExceptionCode.GetTypeCode() == TypeCode.Int32)
			{
				// Boxing to object and then unboxing reads the enum's underlying int.
				ExceptionCode = (int)(object)codeException.ExceptionCode;
				CodeType = codeException.ExceptionCode.GetType().AssemblyQualifiedName;
			}
			else Log.Warn($"Enumtyp von ExceptionCode muss Int32 als unterliegenden Wert haben. Exception {codeException.ExceptionCode}");
		}
		if (exception.InnerException != null) InnerException = new LightWeightException(exception.InnerException);
	}

	public string Source { get; set; }
	public string Message { get; set; }
	public string StackTrace { get; set; }

		public string Method { get; set; }
		public string ExceptionType { get; set; }

		public Int32? ExceptionCode { get; set; }
		public string CodeType { get; set; }
		public LightWeightException InnerException { get; set; }
}
