/*
 * Typed form of the KombiticketsListe filter. Each Start/Ende string from
 * KombiticketsListeFilterData appears here as a KassenKreis, Kassa, Verkaeufer, KombiTicket,
 * VerkehrsAbschnitt or Sortierung, and Benutzer and KursCHF are not carried.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KombiticketsListe
{
    public sealed class KombiticketsListeRequestContext
    {
        ///<inheritdoc cref="KombiticketsListeFilterData.KombiTicketsDatumStart"/>
        public DateTime KombiTicketsDatumStart { get; set; }

        ///<inheritdoc cref="KombiticketsListeFilterData.KombiTicketsDatumEnde"/>
        public DateTime KombiTicketsDatumEnde { get; set; }
        public KassenKreis KombiTicketsKassenKreisStart { get; set; }
        public KassenKreis KombiTicketsKassenKreisEnde { get; set; }
        public Kassa KombiTicketsKassaStart { get; set; }
        public Kassa KombiTicketsKassaEnde { get; set; }
        public Verkaeufer KombiTicketsVerkaeuferStart { get; set; }
        public Verkaeufer KombiTicketsVerkaeuferEnde { get; set; }
        public KombiTicket KombiTicketTicketStart { get; set; }
        public KombiTicket KombiTicketTicketEnde { get; set; }
        public VerkehrsAbschnitt KombiTicketsVerkehrsAbschnittStart { get; set; }
        public VerkehrsAbschnitt KombiTicketsVerkehrsAbschnittEnde { get; set; }
        public Sortierung UmsatzSortKassaStart { get; set; }
        public Sortierung UmsatzSortKassaEnde { get; set; }
        public Sortierung UmsatzSortAccountStart { get; set; }
        public Sortierung UmsatzSortAccountEnde { get; set; }
        /// <summary>
        /// These are the only string members here. They are named IdListe where the filter data
        /// says NrListe, so a name-based copy would skip them.
        /// </summary>
        public string? Kombi1IdListe { get; set; }
        public string? Kombi2IdListe { get; set; }
    }
}
