using System;
using System.Runtime.ExceptionServices;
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
				ExceptionDispatchInfo error = null;
				var thread = new Thread(() =>
				{
					// If the action throws, the exception is captured and rethrown on the
					// calling thread.
					try
					{
						action();
					}
					catch (Exception ex)
					{
						error = ExceptionDispatchInfo.Capture(ex);
					}
					finally
					{
						resetEvent.Set();
					}
				});
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				resetEvent.WaitOne();
				error?.Throw();
			}
		}
		#pragma warning restore CA1416
	}
}
