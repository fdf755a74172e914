/*
 * Codes 0 to 3 with Unbekannt as the zero default; unlike CustomerGender, there is no value 4.
 */
namespace Prinevik.Mobile.Services.Warenkorb.Domain;

public enum VdvKaGeschlecht
{
	Unbekannt = 0,
	Mann = 1,
	Frau = 2,
	Divers = 3
}
