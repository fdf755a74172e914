/*
 * Abstracts loading configuration objects from XML or JSON files and saving them as XML, with an
 * optional schema for XML loads.
 */
namespace Dralelin.Infrastructure.Configuration
{
	public interface IDralelinConfigurationFileLoader
	{
		TConfig LoadFromXmlFile<TConfig>(string configFileName, string schemaFileName = null) where TConfig : class;

		TConfig LoadFromJsonFile<TConfig>(string configFileName) where TConfig : class;

		void SaveToXmlFile<TConfig>(TConfig config, string configFileName) where TConfig : class;
	}
}
