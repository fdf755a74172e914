/*
 * Lists event kinds, each tied through EnumCodeLongText to a one-letter code; Fehler uses code E
 * with long text Error.
 */
using Briraria;

namespace Dralelin.Modules.Perdis.MobileAudio
{
	public enum MobileEvent
	{

		[EnumCodeLongText("I", "Info")]
		Info,

		[EnumCodeLongText("W", "Warnung")]
		Warnung,

		[EnumCodeLongText("E", "Error")]
		Fehler,

		[EnumCodeLongText("D", "Dienständerung")]
		DienstAenderung,

		[EnumCodeLongText("N", "Nachrichteneingang")]
		Nachrichteneingang,

		[EnumCodeLongText("S", "Status erfolgreich übermittelt")]
		StatusUebermittlungAnHintergrundsystem
	}
}
