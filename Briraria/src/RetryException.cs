using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Briraria.Collections;

namespace Briraria
{
	/// <summary>
	/// AggregateException - returned by <see cref="Retry.WithGuardedRepeats"/> method.
	/// </summary>
	public sealed class RetryException : AggregateException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class.
		/// </summary>
		public RetryException()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public RetryException(string message)
			: base(message)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class.
		/// </summary>
		/// <param name="innerExceptions">The inner exceptions.</param>
		public RetryException(IEnumerable<Exception> innerExceptions)
			: base(innerExceptions)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerExceptions">The inner exceptions.</param>
		public RetryException(string message, IEnumerable<Exception> innerExceptions)
			: base(message, innerExceptions)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public RetryException(string message, Exception innerException)
			: base(message, innerException)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerExceptions">The inner exceptions.</param>
		public RetryException(string message, params Exception[] innerExceptions)
			: base(message, innerExceptions)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="RetryException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		private RetryException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		/// <summary>
		/// Creates and returns a string representation of the current exception.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			CultureInfo culture = CultureInfo.CurrentCulture;

			sb.Append(base.ToString());

			// ForEach passes an index with each exception, used as the try label after the base
			// text.
			InnerExceptions.ForEach((i, ex) =>
			{
				sb.AppendFormat(culture, "\n\nError on try {0}:", i.ToString(culture));
				sb.Append("\n-----------------\n");
				// Each failure's full message is framed by dashed lines so separate tries stay
				// readable in logs.
				sb.Append(ExceptionExtensions.GetFullMessage(ex, null));
				sb.Append("\n-----------------\n");
			});

			return sb.ToString();
		}
	}
}
