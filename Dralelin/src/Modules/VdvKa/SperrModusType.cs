using Briraria;

namespace Dralelin.Modules.VdvKa
{
	/// <summary>
	/// Die verschiedenen Sperrmodi in den Kundenmedien.
	/// </summary>
	public enum SperrModusType
	{
		/// <summary>
		/// Sperrung ohne Einzug des Nutzermediums.
		/// </summary>
		[EnumDisplayName("0 - Sperrung ohne Einzug des Nutzermediums")]
		SperrungOhneEinzugDesNutzermediums = 0,

		/// <summary>
		/// Sperrung der gesamten Applikation mit Einzug des Nutzermediums.
		/// </summary>
		[EnumDisplayName("1 - Sperrung der gesamten Applikation mit Einzug des Nutzermediums")]
		SperrungDerGesamtesApplikationMitEinzugDesNutzermediums = 1,

		/// <summary>
		/// Temporäre Berechtigungssperre.
		/// </summary>
		[EnumDisplayName("2 - Temporäre Berechtigungssperre")]
		TemporaereBerechtigungssperre = 2
	}
}
