using Dralelin.Modules.Settings.Config;

namespace Dralelin.Modules.Settings
{
    /// <summary>
    /// Settings are read by key; the typed getters return the given default whenever the stored
    /// value is not of the requested type, and the plain string getter returns an empty string
    /// rather than null for a missing key.
    /// </summary>
    public interface IDralelinSettingsModule
    {
        /// <summary>
        /// Liest eine Einstellung für einen Key <br/>
        /// Die Einstellungen werden bei der ersten Abfrage initialisiert
        /// </summary>
        /// <param name="key">Der Konfigurations-Key</param>
        /// <returns>Der Einstellungswert als string ODER string.Empty wenn keine Einstellung für key/section vorhanden ist</returns>
        string GetDralelinSetting(string key);

        /// <summary>
        /// Liest eine Einstellung für einen Key
        /// </summary>
        /// <param name="key">Der Konfigurations-Key</param>
        /// <returns>
        /// Ein <see cref="SettingConfig"/> Objekt für einen Konfig-Key,
        /// ODER <c>NULL</c> falls unter dem key keine Konfiguration hinterlegt ist.
        /// </returns> 
        SettingConfig GetDralelinSettingObject(string key);

        /// <summary>
        /// Gibt eine Int-Konfiguration für den Konfigurations-Key zurück<br/>
        /// es werden nur Konfigurations-Werte zurückgegeben die vom Typ INT sind.<br/>
        /// falls die Konfiguration nicht vom Typ INT ist, wird der Default-Wert zurückgegeben.
        /// </summary>
        /// <param name="key">Der Schlüssel für die Konfiguration</param>
        /// <param name="defaultValue">Der Default-Wert</param>
        /// <returns>Den Konfigurationswert für den Key als INT, falls die Konfiguration nicht vom Typ Int ist wird der Defaultwert geliefert</returns>
        int GetDralelinSettingInt32(string key, int defaultValue);

        /// <summary>
        /// Gibt eine Bool-Konfiguration für den Konfigurations-Key zurück<br/>
        /// es werden nur Konfigurations-Werte zurückgegeben die vom Typ BOOL sind.<br/>
        /// falls die Konfiguration nicht vom Typ BOOL ist, wird der Default-Wert zurückgegeben.
        /// </summary>
        /// <param name="key">Der Schlüssel für die Konfiguration</param>
        /// <param name="defaultValue">Der Default-Wert</param>
        /// <returns>Den Konfigurationswert für den Key als BOOL, falls die Konfiguration nicht vom Typ BOOL ist wird der Defaultwert geliefert</returns>
        bool GetDralelinSettingBool(string key, bool defaultValue);
    }
}
