/*
 * One report row with Kassa, account and VerkaufsDatum columns and amounts split into Unbar and
 * Bar payment and Storno, plus Auszahlung and Einzahlung. Unlike the CYRIVO row classes it is not
 * sealed and uses a block namespace.
 */
using System;

namespace Dralelin.Modules.Reporting.ELDATRO.UmsatzZahlartKassaVerkaeuferDatum
{
    public class UmsatzNachZahlartKassaVerkaeuferDatumZeile
    {
        public String? KassenName { get; set; }
        public string? KassenStandort { get; set; }
        public String? AccountName { get; set; }
        public String? Vorname { get; set; }
        public String? Nachname { get; set; }
        public DateTime? VerkaufsDatum { get; set; }
        /// <summary>
        /// Every amount is nullable, so a missing value stays null instead of zero.
        /// </summary>
        public Decimal? ZahlungUnbar { get; set; }
        public Decimal? StornoUnbar { get; set; }
        public Decimal? ZahlungBar { get; set; }
        public Decimal? StornoBar { get; set; }
        public Decimal? Auszahlung { get; set; }
        public Decimal? Einzahlung { get; set; }
    }
}
