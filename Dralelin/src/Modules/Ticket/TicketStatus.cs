using Briraria;

namespace Dralelin.Modules.Ticket
{
	/// <summary>
	/// Enumeriert den ermittelten Status eines Ticket in der Domain. 
	/// </summary>
	public enum TicketStatus
	{
		/// <summary>
		/// Unbekanntes Produkt
		/// </summary>
		[EnumCodeLongText("UNB", "ProduktUnbekannt")]
		ProduktUnbekannt,

		/// <summary>
		/// Das Ticket ist gültig zum jetztigen Zeitpunkt.
		/// </summary>
		[EnumCodeLongText("GUE", "Gültig")]
		Gueltig,

		/// <summary>
		/// Das Ticket ist ungültig zum jetztigen Zeitpunkt. Dazu zählen auch Storno-Tickets die zunächst unter einem "normalen" Status angelegt werden.
		/// </summary>
		[EnumCodeLongText("UNG", "Ungülti")]
		Ungültig,

		/// <summary>
		/// Das Ticket wurde über die SOLVAVO oder mit dem Storno-Prozess in der Domain ausdrücklich für ungültig erklärt. 
		/// </summary>
		[EnumCodeLongText("STO", "Storniert")]
		Storniert
	}
}
