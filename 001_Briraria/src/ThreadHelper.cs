using System;
using System.Runtime.Versioning;
using System.Threading;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Contains helper methods to work with threads.
	/// </summary>
	public static class ThreadHelper
	{
		/// <summary>
		/// Execute the action on a STA thread
		/// </summary>
		/// <param name="action">The action to execute.</param>
		#pragma warning disable CA1416
		[SupportedOSPlatform("windows")]
		public static void ExecuteSTA(Action action)
		{
			// The caller blocks until the action completes on a new single-threaded apartment
			// thread.
			Assert.NotNull(action, nameof(action));

			using (var resetEvent = new AutoResetEvent(false))
			{
				var thread = new Thread(() =>
				{
					// If the action throws, Set is never reached and the calling thread waits
					// forever.
					action();
					resetEvent.Set();
				});
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				resetEvent.WaitOne();
			}
		}
		#pragma warning restore CA1416
	}
}
