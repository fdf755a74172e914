using System;
using System.Threading;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Contains helper methods to work with timers.
	/// </summary>
	public static class TimerHelper
	{
		/// <summary>
		/// Starts the specified task after waiting.
		/// </summary>
		/// <param name="dueTimeInMilliseconds">The due time in milliseconds.</param>
		/// <param name="task">The task to start.</param>
		public static void StartIn(int dueTimeInMilliseconds, Action task)
		{
			Assert.NotNull(task, nameof(task));

			// The timer is declared first so the callback can capture and dispose it; the null
			// check covers a callback that fires before the assignment completes.
			Timer timer = null;
			// The timer fires once after the due time and is disposed after the task runs, even if
			// the task throws.
			timer = new Timer(_ =>
													{
														try
														{
															task();
														}
														finally
														{
															timer?.Dispose();
														}
													}, null, dueTimeInMilliseconds, Timeout.Infinite);
		}
	}
}
