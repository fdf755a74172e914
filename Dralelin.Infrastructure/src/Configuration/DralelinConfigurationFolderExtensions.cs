using System.IO;

namespace Dralelin.Infrastructure.Configuration
{
	/// <summary>
	/// Extensions to an DralelinConfigurationFolder for supporting `Path.Combine(...)` with a single
	/// subfolder.
	/// </summary>
	public static class DralelinConfigurationFolderExtensions
	{
		/// <summary>
		/// A rooted subFolder replaces the configuration folder in the result.
		/// </summary>
		public static string GetSubPath(this IDralelinConfigurationFolder folder, string subFolder)
		{
			return Path.Combine(folder.ConfigurationFolder, subFolder);
		}
	}
}
