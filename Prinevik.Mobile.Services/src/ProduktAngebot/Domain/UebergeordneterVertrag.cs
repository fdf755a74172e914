/*
 * Describes a parent contract by type, company name and payment share. Both strings default to
 * empty, not null.
 */
namespace Prinevik.Mobile.Services.ProduktAngebot.Domain;

public sealed class UebergeordneterVertrag
{
    public UebergeordneterVertragsTyp Typ { get; set; }

    public string FirmenName { get; set; } = string.Empty;

    public string ZahlungsAnteil { get; set; } = string.Empty;
}
