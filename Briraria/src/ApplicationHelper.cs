using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides some helper methods for the application class.
/// </summary>
[ExcludeFromCodeCoverage]
public static class ApplicationHelper
{
	/// <summary>
	/// Gets a value indicating whether only a single instance of this application has been started.
	/// </summary>
	/// <value><c>true</c> if only a single instance was started; otherwise, <c>false</c>.</value>
	public static bool IsSingleInstance
	{
		get
		{
			var current = Process.GetCurrentProcess();
			// Processes are matched only by name, so another program with the same name counts
			// too, and instances from any user session are included.
			foreach (var process in Process.GetProcessesByName(current.ProcessName))
			{
				// The current process appears in the list as well, so it is skipped by its Id.
				if (process.Id != current.Id)
				{
					return false;
				}
			}

			return true;
		}
	}
}
