/*
 * Enumeration with two values pinned to 0 and 1, where Firma is the zero default.
 */
namespace Prinevik.Mobile.Services.ProduktAngebot.Domain;

public enum UebergeordneterVertragsTyp
{
	Firma = 0,
	Schule = 1
}
