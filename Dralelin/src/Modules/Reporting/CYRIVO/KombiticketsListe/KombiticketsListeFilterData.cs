/*
 * Holds the KombiticketsListe filter as entered, with the same members as
 * KombiticketsDetailliertFilterData in a different order. It carries a user, KursCHF as text, a
 * date pair, string Start/Ende pairs and two list strings.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KombiticketsListe
{
    public sealed class KombiticketsListeFilterData
    {
        public string? Benutzer { get; set; }
        public string? KursCHF { get; set; }
        /// <summary>
        /// Unset dates stay DateTime.MinValue, and only the string members can be null.
        /// </summary>
        public DateTime KombiTicketsDatumStart { get; set; }
        public DateTime KombiTicketsDatumEnde { get; set; }
        public string? KombiTicketsKassenKreisStart { get; set; }
        public string? KombiTicketsKassenKreisEnde { get; set; }
        public string? KombiTicketsKassaStart { get; set; }
        public string? KombiTicketsKassaEnde { get; set; }
        public string? KombiTicketsVerkaeuferStart { get; set; }
        public string? KombiTicketsVerkaeuferEnde { get; set; }
        public string? KombiTicketTicketStart { get; set; }
        public string? KombiTicketTicketEnde { get; set; }
        public string? KombiTicketsVerkehrsAbschnittStart { get; set; }
        public string? KombiTicketsVerkehrsAbschnittEnde { get; set; }
        public string? UmsatzSortKassaStart { get; set; }
        public string? UmsatzSortKassaEnde { get; set; }
        public string? UmsatzSortAccountStart { get; set; }
        public string? UmsatzSortAccountEnde { get; set; }
        /// <summary>
        /// Kept as text. KombiticketsListeRequestContext names its counterparts Kombi1IdListe and
        /// Kombi2IdListe.
        /// </summary>
        public string? Kombi1NrListe { get; set; }
        public string? Kombi2NrListe { get; set; }
    }
}
