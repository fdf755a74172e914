using Briraria;
using Briraria.Diagnostics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Prinevik
{
    /// <summary>
    /// Runs an action repeatedly until it succeeds, count tries are used up, or onError declines.
    /// Tries run back to back with no delay.
    /// </summary>
    public static class Retry
    {
        static readonly ILog Log = LogManager.GetLog(typeof(Retry));

        /// <summary>
        /// Attempt invoking the given <paramref name="action"/> the specified number of
        /// times, retrying whenever anuncaught exception is thrown. If the retries are
        /// exhausted, then an <see cref="RetryException"/> is thrown.
        /// </summary>
        /// <param name="count">
        /// The number of retries attempted. Must be greater than 0.
        /// </param>
        /// <param name="action">
        /// The action to attempt invoking. Arguments are not supported by this method.
        /// If you need arguments, then you can use a lambda expression and closure over
        /// the variables you want passed.
        /// </param>
        public static void For(int count, Action action)
        {
            // With no onError, every failure is retried until count is used up.
            For(count, action, null);
        }

        /// <summary>
        /// Attempt invoking the given <paramref name="action"/> the specified number of
        /// times, and optionally invoking the given <paramref name="onError"/> callback
        /// whenever an uncaught exception is thrown and keep retrying. If the retries
        /// are exhausted, then an <see cref="RetryException"/> is thrown.
        /// </summary>
        /// <param name="count">
        /// The number of retries atttempted. Must be greater than 0.
        /// </param>
        /// <param name="action">
        /// The action to attempt invoking. Arguments are not supported by this method.
        /// If you need arguments, then you can use a lambda expression and closure over
        /// the variables you want passed.
        /// </param>
        /// <param name="onError">
        /// A callback that is invoked whenever a retry attempt has failed. The callback
        /// receives the exception that was thrown as an argument and should return
        /// a boolean flag indicating if retry still should be attempted. Use this
        /// callback to control whether an attempt should be repeated for specific types
        /// of errors. Default is <c>true</c>.
        /// </param>
        public static void For(int count, Action action, Func<Exception, bool>? onError)
        {
            Assert.That(count > 0, "count must be greater than zero");
            Assert.NotNull(action, "action");

            // Null means no failure is pending. It stays null on the first success, so the method
            // returns without throwing.
            ICollection<Exception>? exceptions = null;
            bool retry = true;

            // count is the total number of attempts, not extra retries: count 3 runs the action at
            // most three times.
            do
            {
                try
                {
                    action();
                    // Clearing the list ends the loop and drops earlier failures, so fail, fail,
                    // succeed returns normally.
                    exceptions = null;
                }
                catch (Exception ex)
                {
                    // The list is created only on the first failure, with capacity for count
                    // entries.
                    exceptions = exceptions ?? new List<Exception>(count);
                    exceptions.Add(ex);
                    Log.Warn(ex, $"Error executing action. Try {exceptions.Count}.");
                    // Once onError returns false, the loop stops after this failure even if tries
                    // remain.
                    if (onError != null) retry = onError(ex);
                }
            } while (exceptions != null && exceptions.Count < count && retry);

            // A non-null list here means every try failed or onError declined. With count 5 and a
            // decline after the second failure, the message reads "Gave up after 2 of 5 tries."
            if (exceptions != null)
            {
                var culture = CultureInfo.CurrentCulture;
                var message = string.Format(culture, "Error executing action. Gave up after {0} of {1} tries.", exceptions.Count.ToString(culture), count.ToString(culture));
                // All collected exceptions are passed in the order they occurred.
                throw new RetryException(message, exceptions);
            }
        }



        /// <summary>
        /// Attempt invoking the given <paramref name="action"/> the specified number of
        /// times, and optionally invoking the given <paramref name="onError"/> callback
        /// whenever an uncaught exception is thrown and keep retrying. If the retries
        /// are exhausted, then an <see cref="RetryException"/> is thrown.
        /// </summary>
        /// <param name="count">
        /// The number of retries atttempted. Must be greater than 0.
        /// </param>
        /// <param name="action">
        /// The action to attempt invoking. Arguments are not supported by this method.
        /// If you need arguments, then you can use a lambda expression and closure over
        /// the variables you want passed.
        /// </param>
        /// <param name="onError">
        /// A callback that is invoked whenever a retry attempt has failed. The callback
        /// receives the exception that was thrown as an argument and should return
        /// a boolean flag indicating if retry still should be attempted. Use this
        /// callback to control whether an attempt should be repeated for specific types
        /// of errors. To always try again, just return <c>true;</c>.
        /// </param>
        public static async Task ForAsync(int count, Func<Task> action, Func<Exception, bool>? onError)
        {
            Assert.That(count > 0, "count must be greater than zero");
            Assert.NotNull(action, "action");

            ICollection<Exception>? exceptions = null;
            bool retry = true;

            do
            {
                try
                {
                    // The task is awaited inside the try, so faults from asynchronous work are
                    // caught and retried, not just synchronous throws.
                    await action();
                    exceptions = null;
                }
                catch (Exception ex)
                {
                    exceptions = exceptions ?? new List<Exception>(count);
                    exceptions.Add(ex);
                    Log.Warn(ex, $"Error executing action. Try {exceptions.Count}.");
                    // onError is synchronous and is called on each failed attempt before the loop
                    // condition is checked.
                    if (onError != null) retry = onError(ex);
                }
            } while (exceptions != null && exceptions.Count < count && retry);

            if (exceptions != null)
            {
                var culture = CultureInfo.CurrentCulture;
                var message = string.Format(culture, "Error executing action. Gave up after {0} of {1} tries.", exceptions.Count.ToString(culture), count.ToString(culture));
                throw new RetryException(message, exceptions);
            }
        }
    }
}
