using Briraria.Diagnostics;

using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Features.Config
{
    /// <summary>
    /// Die <see cref="MobileConfig"/> liest eine .config-Datei ein und stellt diese bereit.
    /// </summary>
    public sealed class MobileConfig : ApplicationConfig
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(MobileConfig));

        private string targetFile = null;
        private readonly ApplicationConfig deviceConfig = null;
        private readonly ApplicationConfig databaseSystemConfig = null;
        private readonly ApplicationConfig databaseDeviceConfig = null;
        private readonly string configFileName= null;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MobileConfig"/>-Klasse.
        /// </summary>
        /// <param name="configFileName">Der Pfad zur Konfigurationsdatei, die geladen werden soll.</param>
        public MobileConfig(string configFileName)
        {
            Assert.NotNullOrEmpty(configFileName, nameof(configFileName));
            this.configFileName = configFileName;
            // Read is started on a pool thread and blocked on there, so the constructor can wait
            // for it without resuming on the calling context.
            Task.Run(async () => {
               await Read();
            }).Wait();

            // targetFile stays null if Read failed before setting it; File.Exists returns false
            // for null, so deviceConfig is then left null.
            if (File.Exists(this.targetFile))
            {
                deviceConfig = new ApplicationConfig(this.targetFile);
            }
        }

        /// <summary>
        /// Read the file from the assets and copies it to the internal storage
        /// </summary>
        public async Task Read()
        {
            try
            {
                // A missing asset or a failed copy is only logged, so construction succeeds and
                // Get falls back entirely to the base configuration.
                using (var fileStream = await Microsoft.Maui.Storage.FileSystem.Current.OpenAppPackageFileAsync(this.configFileName))
                using (StreamReader reader = new StreamReader(fileStream))
                {
                    string content = await reader.ReadToEndAsync();
                    this.targetFile = Path.Combine(Microsoft.Maui.Storage.FileSystem.Current.AppDataDirectory, "Dorlelia.config");

                    // FileMode.Create truncates an existing copy, so every start overwrites the
                    // stored file with the bundled one.
                    using (FileStream outputStream = File.Open(path: this.targetFile, FileMode.Create, FileAccess.Write))
                    using (StreamWriter streamWriter = new StreamWriter(outputStream))
                    {
                        await streamWriter.WriteAsync(content);
                    }
                }
            }
            catch(Exception e)
            {
                Log.Error("Fehler beim Laden der Config", e);          
            }
        }

        /// <summary>
        /// Gibt den Wert des Parameters mit dem angegebenen Namen zurück. Falls der Name nicht existiert wird <code>null</code> geliefert.
        /// </summary>
        /// <param name="key">Der Name des Parameters, dessen Wert geholt werden soll</param>
        /// <returns>Der Wert des Parameters oder <code>null</code>.</returns>
        public override IEnumerable<string> GetAll(string key) => deviceConfig?.GetAll(key) ?? base.GetAll(key);

        public override string Get(string key)
        {
            // Lookup order: the copied device file first, then the base configuration.
            string value = null;

            // Der Wert kann in der Gerätekonfiguration definiert sein
            if (deviceConfig != null)
            {
                value = deviceConfig.Get(key);
                // Only null falls through; an empty string from the device file is returned as a
                // valid value.
                if (value != null)
                {
                    return value;
                }
            }

            return base.Get(key);
        }
    }
}
