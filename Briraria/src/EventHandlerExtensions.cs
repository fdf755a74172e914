using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides extension methods for event handlers.
/// </summary>
[ExcludeFromCodeCoverage]
[DesignerCategory("code")]
public static class EventHandlerExtensions
{
	/// <summary>
	/// Raises a event using <see cref="EventArgs.Empty"/>.
	/// </summary>
	/// <param name="eventHandler">The event to raise.</param>
	/// <param name="sender">The first argument passed to the event.</param>
	public static void Raise(this EventHandler? eventHandler, object? sender)
	{
		// The null check lets callers raise an event with no subscribers without checking
		// themselves.
		if (eventHandler is not null)
		{
			// Handlers run synchronously, one after another; an exception from one stops the rest
			// and reaches the caller.
			eventHandler(sender, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Raises a event using the specified <paramref name="e"/>.
	/// </summary>
	/// <param name="eventHandler">The event to raise.</param>
	/// <param name="sender">The first argument passed to the event.</param>
	/// <param name="e">The second event argument.</param>
	public static void Raise(this EventHandler? eventHandler, object? sender, EventArgs e)
	{
		if (eventHandler is not null)
		{
			eventHandler(sender, e);
		}
	}

	/// <summary>
	/// Raises a event using the specified <paramref name="e"/>.
	/// </summary>
	/// <typeparam name="TEventArgs">The type of the <paramref name="e"/> parameter.</typeparam>
	/// <param name="eventHandler">The event to raise.</param>
	/// <param name="sender">The first argument passed to the event.</param>
	/// <param name="e">The second event argument.</param>
	public static void Raise<TEventArgs>(this EventHandler<TEventArgs>? eventHandler, object? sender, TEventArgs e)
		where TEventArgs : EventArgs
	{
		if (eventHandler is not null)
		{
			eventHandler(sender, e);
		}
	}

	/// <summary>
	/// Raises a event using the specified <paramref name="value"/>.
	/// </summary>
	/// <typeparam name="T">The type of the <paramref name="value"/> parameter.</typeparam>
	/// <param name="eventHandler">The event to raise.</param>
	/// <param name="sender">The first argument passed to the event.</param>
	/// <param name="value">The second event argument.</param>
	public static void Raise<T>(this EventHandler<EventArgs<T>>? eventHandler, object? sender, T value)
	{
		if (eventHandler is not null)
		{
			// A new EventArgs<T> is created only when there are subscribers, so raising with none
			// allocates nothing.
			eventHandler(sender, new EventArgs<T>(value));
		}
	}

	/// <summary>
	/// Raises a event using the specified <paramref name="e"/>.
	/// </summary>
	/// <typeparam name="TEventArgs">The type of the <paramref name="e"/> parameter.</typeparam>
	/// <param name="eventHandler">The event to raise.</param>
	/// <param name="sender">The first argument passed to the event.</param>
	/// <param name="e">The second event argument.</param>
	public static void Raise<TEventArgs>(this RelaxedEventHandler<TEventArgs> eventHandler, object sender, TEventArgs e)
	{
		// RelaxedEventHandler has no nullable annotation here, but it is a delegate, so null still
		// has to be checked.
		if (eventHandler is not null)
		{
			eventHandler(sender, e);
		}
	}

	/// <summary>
	/// Raises a event using the specified <paramref name="e"/>.
	/// </summary>
	/// <typeparam name="TSender">The type of the <paramref name="sender"/> parameter.</typeparam>
	/// <typeparam name="TEventArgs">The type of the <paramref name="e"/> parameter.</typeparam>
	/// <param name="eventHandler">The event to raise.</param>
	/// <param name="sender">The first argument passed to the event.</param>
	/// <param name="e">The second event argument.</param>
	public static void Raise<TSender, TEventArgs>(
		this RelaxedEventHandler<TSender, TEventArgs> eventHandler, TSender sender, TEventArgs e)
	{
		if (eventHandler is not null)
		{
			eventHandler(sender, e);
		}
	}

	/// <summary>
	/// Raises a action using the specified <paramref name="obj"/> as parameter.
	/// </summary>
	/// <typeparam name="T">The type of the <paramref name="obj"/> parameter.</typeparam>
	/// <param name="action">The function to raise.</param>
	/// <param name="obj">The parameter used to call the <paramref name="action"/>.</param>
	public static void Raise<T>(this Action<T>? action, T obj)
	{
		action?.Invoke(obj);
	}

	/// <summary>
	/// Gets the number of invocations of the specified delegate. A invocation might contain one or multiple subscribers.
	/// </summary>
	/// <param name="method">The count of invocations of the specified method.</param>
	/// <returns>Returns the number of invocations.</returns>
	public static int GetInvocationCount(this Delegate? method)
	{
		// Each subscriber is one entry of the invocation list, so a multicast delegate with three
		// handlers gives 3.
		return method is null
			? 0
			: method.GetInvocationList().Length;
	}
}
