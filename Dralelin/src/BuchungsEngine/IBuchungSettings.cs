/*
 * Fourteen read-write string settings for BuchungsEngine: the Vorgang and ZahlWeg of a manual
 * booking, and products or product selectors for Umbuchung, Nachberechnung, Ratenvertrag and three
 * TX groups.
 */
namespace Dralelin.BuchungsEngine
{
    public interface IBuchungSettings
    {
        string ManuelleBuchungVorgang { get; set; }
        string ManuelleBuchungZahlWeg { get; set; }
        string UmbuchungProduktSelektor { get; set; }
        string DachverbandUmbuchungProduktSelektor { get; set; }
        string NachberechnungForderungProdukt { get; set; }
        string NachberechnungGutschriftProdukt { get; set; }
        string RatenvertragAusbuchungProduktSelektor { get; set; }
        string RatenvertragForderungProduktSelektor { get; set; }
        /// <summary>
        /// Each TX group pairs an Aufbuchung selector with an Abbuchung selector, as TXEBER does
        /// here.
        /// </summary>
        string TXEBERAufbuchungsProduktSelektor { get; set; }
        string TXEBERAbbuchungsProduktSelektor { get; set; }
        string TXBEWEBKVPAufbuchungsProduktSelektor { get; set; }
        string TXBEWEBKVPAbbuchungsProduktSelektor { get; set; }
        string TXGWEBAufbuchungsProduktSelektor { get; set; }
        string TXGWEBAbbuchungsProduktSelektor { get; set; }
    }
}
