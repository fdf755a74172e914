/*
 * One customer and product row of the KommissionNachKunden report. Unlike
 * KommissionDetailliertZeile, it has no receipt or timestamp fields.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.KommissionNachKunden
{
    public sealed class KommissionNachKundenZeile
    {
        public string? Kunde { get; set; }
        /// <summary>
        /// Spelled Kundenummer, unlike Kundennummer in the other row classes, so binding by name
        /// must use this spelling.
        /// </summary>
        public int Kundenummer { get; set; }
        public string? ProduktBezeichnung { get; set; }
        public string? Personenart { get; set; }
        public string? Rueckfahrt { get; set; }
        public decimal Produktpreis { get; set; }
        public int Anzahl { get; set; }
        public decimal Umsatz { get; set; }
    }
}
