using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Briraria;

/// <summary>
/// Provides extension methods for <see cref="Exception"/> instances.
/// </summary>
[ExcludeFromCodeCoverage]
public static class ExceptionExtensions
{
	/// <summary>
	/// Gets the full message of the specified exception by reading the messages of the exception and all its inner exception.
	/// </summary>
	/// <param name="exception">The exception to get the message of.</param>
	/// <param name="header">An optional string that is added before the message of the exception.</param>
	/// <returns>Returns a the message of the specified exception.</returns>
	public static string GetFullMessage(this Exception exception, string? header = null)
	{
		var builder = new StringBuilder();
		// The header is placed directly before the first message, with no separator, so any
		// spacing must be part of the header.
		if (!(header is null))
		{
			builder.Append(header);
		}

		var innerEx = exception;
		// Every message in the InnerException chain is appended, outermost first, and each is
		// followed by a blank line. AggregateException.InnerExceptions beyond the first are not
		// visited.
		while (innerEx is not null)
		{
			builder.AppendLine(innerEx.Message);
			builder.AppendLine();
			innerEx = innerEx.InnerException;
		}

		return builder.ToString();
	}
}
