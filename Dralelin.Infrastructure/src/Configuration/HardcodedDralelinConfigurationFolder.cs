namespace Dralelin.Infrastructure.Configuration
{
	/// <summary>
	/// This implementation provides a hardcoded config directory.
	/// </summary>
	public sealed class HardcodedDralelinConfigurationFolder : IDralelinConfigurationFolder
	{
		/// <summary>
		/// The path is stored as given, without checking whether it exists.
		/// </summary>
		public HardcodedDralelinConfigurationFolder(string configurationFolderPath)
		{
			ConfigurationFolder = configurationFolderPath;
		}



		public string ConfigurationFolder { get; }
	}
}
