using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Briraria.Collections;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Contains methods to repeat an operation until a timeout occurs or a number of repeated execution is reached.
	/// </summary>
	public static class Retry
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(Retry));

		/// <summary>
		/// Repeat the execution of the predicate until either a timeout occurs or the predicate returns true.
		/// </summary>
		/// <param name="predicate">The predicate that must return <c>true</c>.</param>
		/// <param name="timeoutAfterMinutes">The timeout after minutes.</param>
		/// <param name="retryDelayMilliseconds">Time between retries in milliseconds.</param>
		public static bool WithTimeout(Func<bool> predicate, double timeoutAfterMinutes = 2, int retryDelayMilliseconds = 500)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException(nameof(predicate));
			}

			if (timeoutAfterMinutes < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(timeoutAfterMinutes), timeoutAfterMinutes, "must be greater or equal 0");
			}

			if (retryDelayMilliseconds < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(retryDelayMilliseconds), retryDelayMilliseconds, "must be greater or equal 0");
			}

			// Local wall-clock time is used, so clock changes during the loop shorten or extend
			// the timeout.
			DateTime start = DateTime.Now;

			do
			{
				// The predicate always runs at least once, so a zero timeout still gives one
				// attempt.
				bool success = predicate();
				if (success)
				{
					return true;
				}

				// Timeout is checked after each failed attempt; with the defaults of 2 minutes and
				// 500 ms this gives about 240 attempts plus predicate time.
				if ((DateTime.Now - start).TotalMinutes > timeoutAfterMinutes)
				{
					return false;
				}

				Wait(retryDelayMilliseconds);
			} while (true);
		}

		/// <summary>
		/// Repeat the execution of the predicate until either the number of retries is reached or the predicate returns true.
		/// </summary>
		/// <param name="predicate">The predicate that must return <c>true</c>.</param>
		/// <param name="maximumRepeatCount">The maximum number of repeats.</param>
		/// <param name="retryDelayMinimumMilliseconds">Time between retries in milliseconds randomly taken by range.</param>
		/// <param name="retryDelayMaximumMilliseconds">Time between retries in milliseconds randomly taken by range.</param>
		public static bool WithRepeats(Func<bool> predicate, int maximumRepeatCount = 3, int retryDelayMinimumMilliseconds = 500, int retryDelayMaximumMilliseconds = 2000)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException(nameof(predicate));
			}

			if (maximumRepeatCount < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(maximumRepeatCount), maximumRepeatCount, "must be greater than or equal to 0");
			}

			if (retryDelayMinimumMilliseconds < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(retryDelayMinimumMilliseconds), retryDelayMinimumMilliseconds, "must be greater or equal 0");
			}

			if (retryDelayMaximumMilliseconds < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(retryDelayMaximumMilliseconds), retryDelayMaximumMilliseconds, "must be greater or equal 0");
			}

			int counter = 0;

			do
			{
				// The count includes the first call, so maximumRepeatCount 3 means three calls in
				// total and two waits.
				counter++;
				bool success = predicate();
				if (success)
				{
					return true;
				}

				// With a count of zero the predicate still runs once, since the check follows the
				// first call.
				if (counter >= maximumRepeatCount)
				{
					return false;
				}

				// Waits are only made between attempts, never after the last one.
				Wait(retryDelayMinimumMilliseconds, retryDelayMaximumMilliseconds);
			} while (true);
		}

		/// <summary>
		/// Executes the specified action until the number of tries is reached.
		/// </summary>
		/// <param name="action">The action to be executed.</param>
		/// <param name="maximumRepeatCount">The maximum count of tries.</param>
		/// <param name="retryDelayMinimumMilliseconds">Time between retries in milliseconds randomly taken by range.</param>
		/// <param name="retryDelayMaximumMilliseconds">Time between retries in milliseconds randomly taken by range.</param>
		/// <param name="log">The Log to write the exceptions to.</param>
		/// <param name="onError">The on error function which indicates if executin should be continued.</param>
		public static void WithGuardedRepeats(Action action, int maximumRepeatCount = 3, int retryDelayMinimumMilliseconds = 500, int retryDelayMaximumMilliseconds = 2000, ILog log = null, Func<Exception, bool> onError = null)
		{
			if (action == null)
			{
				throw new ArgumentNullException(nameof(action));
			}

			if (maximumRepeatCount < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(maximumRepeatCount), maximumRepeatCount, "must be greater than or equal to 0");
			}

			if (retryDelayMinimumMilliseconds < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(retryDelayMinimumMilliseconds), retryDelayMinimumMilliseconds, "must be greater or equal 0");
			}

			if (retryDelayMaximumMilliseconds < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(retryDelayMaximumMilliseconds), retryDelayMaximumMilliseconds, "must be greater or equal 0");
			}

			ICollection<Exception> exceptions = null;

			bool repeat = true;
			int counter = 0;

			do
			{
				try
				{
					action();
					// Success discards earlier exceptions, so a later success throws nothing.
					exceptions = null;
					return;
				}
				catch (Exception ex)
				{
					if (exceptions == null)
					{
						// Sized to the maximum tries; a count of zero is still valid for the list.
						exceptions = new List<Exception>(maximumRepeatCount);
					}

					exceptions.Add(ex);

					(log ?? Log).Warn(ex, "Error executing action. Try {0}.", exceptions.Count);

					if (onError != null)
					{
						// onError returning false stops retrying after this attempt and skips the
						// wait.
						repeat = onError(ex);
					}

					// wait between retries.
					if (repeat)
					{
						// After the final failed try a wait still happens before the loop ends.
						Wait(retryDelayMinimumMilliseconds, retryDelayMaximumMilliseconds);
					}
				}
				// The do-while runs the action at least once, even for a count of zero.
				counter++;
			} while (counter < maximumRepeatCount && repeat);

			// Reached only when every try failed; the exceptions travel in attempt order in the
			// RetryException.
			if (exceptions != null)
			{
				CultureInfo culture = CultureInfo.CurrentCulture;
				throw new RetryException(string.Format(culture, "Error executing action. Gave up after {0} of {1} tries.", exceptions.Count.ToString(culture), maximumRepeatCount.ToString(culture)), exceptions);
			}
		}

		/// <summary>
		/// Waits a random period of time.
		/// </summary>
		/// <param name="retryDelayMinimumMilliseconds">The minimum delay in milliseconds.</param>
		/// <param name="retryDelayMaximumMilliseconds">The maximum delay in milliseconds.</param>
		private static void Wait(int retryDelayMinimumMilliseconds, int retryDelayMaximumMilliseconds)
		{
			int delay;

			// Equal bounds skip Random, whose Next requires the minimum not to exceed the maximum.
			if (retryDelayMinimumMilliseconds == retryDelayMaximumMilliseconds)
			{
				delay = retryDelayMinimumMilliseconds;
			}
			else
			{
				// Seeding from the clock ticks truncated to int; two calls in the same tick get
				// the same delay.
				Random random = new Random((int)DateTime.Now.Ticks);
				// The upper bound is exclusive, so 500 to 2000 gives 500 to 1999 milliseconds; a
				// minimum above the maximum throws.
				delay = random.Next(retryDelayMinimumMilliseconds, retryDelayMaximumMilliseconds);
			}

			Wait(delay);
		}

		/// <summary>
		/// Waits the specified milliseconds to wait.
		/// </summary>
		/// <param name="millisecondsToWait">The number of milliseconds to wait.</param>
		private static void Wait(int millisecondsToWait)
		{
			// Blocks the calling thread for the whole delay.
			Task.Delay(TimeSpan.FromMilliseconds(millisecondsToWait)).Wait();
		}
	}
}
