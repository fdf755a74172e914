/*
 * Supplies the folder path that configuration file names are joined to.
 */
namespace Dralelin.Infrastructure.Configuration
{
	public interface IDralelinConfigurationFolder
	{
		string ConfigurationFolder { get; }
	}
}
