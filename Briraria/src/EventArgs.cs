/*
 * Carries data to event handlers in three forms: a generic payload wrapper whose shared Empty
 * instance holds default(T), an error carrier with a required message and an optional exception,
 * and a typed exception carrier whose constructor asserts that the exception is not null.
 */
using Briraria.Diagnostics;

namespace Briraria;

public class EventArgs<T> : EventArgs
{
	public T Data { get; }

	public static readonly EventArgs<T> Empty = new EventArgs<T>(default);

	public EventArgs(T data)
	{
		Data = data;
	}
}

public sealed class ErrorEventHandler : EventArgs
{
	private readonly string message;
	private readonly Exception? ex;

	public string Message => message;

	public Exception? Exception => ex;

	public ErrorEventHandler(string message, Exception? ex)
	{
		Assert.NotNull(message, "message");
		this.message = message;
		this.ex = ex;
	}
}

public sealed class ExceptionEventArgs<TException> : EventArgs where TException : Exception
{
	private readonly TException exception;

	public TException Exception => exception;

	public ExceptionEventArgs(TException exception)
	{
		Assert.NotNull(exception, "exception");
		this.exception = exception;
	}
}
