namespace Dralelin.Modules.Settings
{
	/// <summary>
	/// Enumeration der verschiedenen Einstellungstypen
	/// </summary>
	public enum SettingsSetType
	{
		/// <summary>
		/// Einstellungstyp ist nicht bekannt
		/// </summary>
		None = 0,

		/// <summary>
		/// Die Einstellungen sind für Dralelin global gültig, sie sind Basis für alle anderen Einstellungen
		/// </summary>
		Dralelin = 1,

		/// <summary>
		/// Einstellungen der Dralelin Mobilanwendung für alle Benutzergruppen
		/// </summary>
		MobileTerminalGlobal = 2,

		/// <summary>
		/// Einstellungen der Dralelin Mobilanwendung für bestimmte Benutzergruppe(Kontrolleur,Kundenbetreuer, Kasse...)
		/// </summary>
		MobileTerminalSpecific = 3,
	}
}
