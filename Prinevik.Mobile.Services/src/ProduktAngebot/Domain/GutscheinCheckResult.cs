/*
 * Possible results of a Gutschein check, pinned to the explicit values 0, 1 and 2.
 */
namespace Prinevik.Mobile.Services.ProduktAngebot.Domain;

public enum GutscheinCheckResult
{
	Verfuegbar = 0,
	Ungueltig = 1,
	AngebotNichtErlaubt = 2
}
