/*
 * Reads and writes configuration objects as XML or JSON files inside the folder supplied by an
 * IDralelinConfigurationFolder, joining each given file name to that folder path. An XML load can
 * first validate the file against an XSD schema taken from the same folder, and a missing schema
 * only logs a warning. When the configuration file does not exist, both loaders return null
 * instead of failing. Each public method logs any failure and rethrows it wrapped in an Exception
 * naming the file.
 */
using Briraria.Diagnostics;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Dralelin.Infrastructure.Configuration
{
	public sealed class DralelinConfigurationFileLoader : IDralelinConfigurationFileLoader
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(DralelinConfigurationFileLoader));

		private readonly IDralelinConfigurationFolder configurationFolder;



		public DralelinConfigurationFileLoader(IDralelinConfigurationFolder configurationFolder)
		{
			Assert.NotNull(configurationFolder, nameof(configurationFolder));
			this.configurationFolder = configurationFolder;
		}



		public TConfig LoadFromXmlFile<TConfig>(string configFileName, string schemaFileName = null)
			where TConfig : class
		{
			try
			{
				var filePath = Path.Combine(configurationFolder.ConfigurationFolder, configFileName);

				// Only load file if present, otherwise fall back to nulls
				if (File.Exists(filePath))
				{
					// Validation runs only when a schema name is given, so the file is parsed
					// twice: once to validate it and once below to deserialize it.
					if (schemaFileName != null)
					{
						var schemaPath = Path.Combine(configurationFolder.ConfigurationFolder, schemaFileName);
						if (File.Exists(schemaPath))
						{
							ValidateSchema(filePath, schemaPath);
						}
						else
						{
							Log.Warn($"{schemaPath} zur Validierung von {filePath} nicht gefunden.");
						}
					}

					// XmlResolver is null, so external entities and DTD references in the file are
					// not resolved while reading.
					using var reader = new System.Xml.XmlTextReader(filePath) { XmlResolver = null };
					return (TConfig)new XmlSerializer(typeof(TConfig)).Deserialize(reader);
				}
				return null;
			}
			catch (Exception e)
			{
				var errorMessage = $"Fehler beim Laden der Konfigurationsdatei {configFileName}.";
				Log.Error(errorMessage, e);
				throw new Exception(errorMessage, e);
			}
		}

		public TConfig LoadFromJsonFile<TConfig>(string configFileName)
		 where TConfig : class
		{
			try
			{
				var filePath = Path.Combine(configurationFolder.ConfigurationFolder, configFileName);

				// Only load file if present, otherwise fall back to nulls
				if (File.Exists(filePath))
				{
					using var reader = File.OpenText(filePath);
					return JsonConvert.DeserializeObject<TConfig>(reader.ReadToEnd());
				}
				return null;
			}
			catch (Exception e)
			{
				var errorMessage = $"Fehler beim Laden der Konfigurationsdatei {configFileName}.";
				Log.Error(errorMessage, e);
				throw new Exception(errorMessage, e);
			}
		}

		private static void ValidateSchema(string xmlPath, string xsdPath)
		{
			var xml = new System.Xml.XmlDocument();
			xml.XmlResolver = null;
			xml.Load(xmlPath);
			// Validate with a null handler throws on the first schema error, and the caller's
			// catch turns that into the wrapped exception.
			xml.Schemas.Add(null, xsdPath); // targetNamespace taken from xsd
			xml.Validate(null);
		}

		public void SaveToXmlFile<TConfig>(TConfig config, string configFileName)
			 where TConfig : class
		{
			try
			{
				// Creates or overwrites the file in UTF-8; if the folder does not exist, this
				// throws and the error is wrapped.
				using var writer = new System.Xml.XmlTextWriter(Path.Combine(configurationFolder.ConfigurationFolder, configFileName),
					System.Text.Encoding.UTF8);
				new XmlSerializer(typeof(TConfig)).Serialize(writer, config);
			}
			catch (Exception e)
			{
				var errorMessage = $"Fehler beim Speichern der Konfigurationsdatei {configFileName}.";
				Log.Error(errorMessage, e);
				throw new Exception(errorMessage, e);
			}
		}
	}
}
