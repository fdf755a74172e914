/*
 * One detail row of the KundenUmsatzDetailliert report, holding customer, receipt and ticket
 * identifiers, a sale date, product data and amounts split into per-code decimal columns. Its
 * Summe columns have the same names as KundenUmsatzDetailliertSummen, and only ToString holds
 * logic.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KundenUmsatzDetailliert
{
    public sealed class KundenUmsatzDetailliertZeile
    {
        public string? Kunde { get; set; }
        public int Kundennummer { get; set; }
        public string? Belegnummer { get; set; }
        public string? BelegnummerSortierung { get; set; }
        /// <summary>
        /// An int, not a bool, so the type itself puts no limit on its values.
        /// </summary>
        public int Storno { get; set; }
        public string? Ticketnummer { get; set; }
        public DateTime VerkaufsDatum { get; set; }
        public string? ProduktBezeichnung { get; set; }
        public int ProduktAnzahl { get; set; }
        public int Anzahl { get; set; }
        public decimal ProduktPreis { get; set; }
        public decimal Umsatz { get; set; }
        public decimal ProduktPreisInCHFinEUR { get; set; }
        public decimal BetragInCent { get; set; }
        public decimal BetragCHFinEUR { get; set; }
        public string? IsBundleHauptProdukt { get; set; }
        public string? Kombiticket { get; set; }
        public string? Personenart { get; set; }
        public string? Rueckfahrt { get; set; }
        public string? Gruppe { get; set; }
        public string? Gruppenticket { get; set; }
        public string? TicketArt { get; set; }
        /// <summary>
        /// Per-code amount columns. Each one is an independent settable decimal, and none is
        /// computed from another within this class.
        /// </summary>
        public decimal BZ_EUR { get; set; }
        public decimal BZ_CHFinEUR { get; set; }
        public decimal BZ_CHF { get; set; }
        public decimal ER { get; set; }
        public decimal FG { get; set; }
        public decimal GS { get; set; }
        public decimal KA { get; set; }
        public decimal KM { get; set; }
        public decimal RE { get; set; }
        public decimal Retourgeld { get; set; }
        public decimal KassastandEUR { get; set; }

        /// <summary>
        /// These eight mirror KundenUmsatzDetailliertSummen name for name, but they are independent
        /// properties and nothing links them to that class.
        /// </summary>
        public decimal SummeBZ_CHFinEUR { get; set; }
        public decimal SummeBZ_CHF { get; set; }
        public decimal SummeFG { get; set; }
        public decimal SummeGS { get; set; }
        public decimal SummeKA { get; set; }
        public decimal SummeKM { get; set; }
        public decimal SummeRE { get; set; }
        public decimal SummeKassastandEUR { get; set; }
        public override string ToString()
        {
            // Returns Ticketnummer without its first 16 characters, or an empty string when it is
            // null; for example, a 20-character value yields its last 4. String.Remove throws
            // ArgumentOutOfRangeException when the value is shorter than 16 characters.
            return Ticketnummer?.Remove(0,16) ?? "";
        }
    }
}
