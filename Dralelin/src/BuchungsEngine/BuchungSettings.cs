/*
 * Stores string settings for the booking engine as settable properties and exposes them through
 * IBuchungSettings; the class holds no logic and no validation.
 */
namespace Dralelin.BuchungsEngine;

public sealed class BuchungSettings : IBuchungSettings
{
    /// <summary>
    /// No constructor or initializer sets a value, so every property here reads null until
    /// configuration assigns it.
    /// </summary>
    public string ManuelleBuchungVorgang { get; set; }

    public string ManuelleBuchungZahlWeg { get; set; }

    public string UmbuchungProduktSelektor { get; set; }

    public string DachverbandUmbuchungProduktSelektor { get; set; }

    public string NachberechnungForderungProdukt { get; set; }

    public string NachberechnungGutschriftProdukt { get; set; }

    public string RatenvertragAusbuchungProduktSelektor { get; set; }

    public string RatenvertragForderungProduktSelektor { get; set; }

    /// <summary>
    /// Produktselektor zur Aufbuchung der TXEBER
    /// </summary>
    public string TXEBERAufbuchungsProduktSelektor { get; set; }

    /// <summary>
    /// Produktselektor zur Abbuchung der TXEBER
    /// </summary>
    public string TXEBERAbbuchungsProduktSelektor { get; set; }

    /// <summary>
    /// These selectors come in pairs, one for Aufbuchung and one for Abbuchung, like the TXEBER
    /// pair above.
    /// </summary>
    public string TXBEWEBKVPAufbuchungsProduktSelektor { get; set; }

    public string TXBEWEBKVPAbbuchungsProduktSelektor { get; set; }

    public string TXGWEBAufbuchungsProduktSelektor { get; set; }

    public string TXGWEBAbbuchungsProduktSelektor { get; set; }
}
