/*
 * Raw text filter for the KundenProvisionen report. It holds two dates and nullable string
 * Start/Ende pairs for Verkaeufer, Kunde, Kassa, Kassenkreis, VerkehrsAbschnitt and the two sort
 * keys, plus Benutzer and KursCHF, which KundenProvisionenRequestContext does not carry.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KundenProvisionen
{
    public sealed class KundenProvisionenFilterData
    {
        public string? Benutzer { get; set; }
        public string? KursCHF { get; set; }
        /// <summary>
        /// Unset dates hold DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DatumStart { get; set; }
        public DateTime DatumEnde { get; set; }
        public string? VerkaeuferStart { get; set; }
        public string? VerkaeuferEnde { get; set; }
        public string? KundeStart { get; set; }
        public string? KundeEnde { get; set; }
        public string? KassaStart { get; set; }
        public string? KassaEnde { get; set; }
        public string? KassenkreisStart { get; set; }
        public string? KassenkreisEnde { get; set; }
        public string? VerkehrsAbschnittStart { get; set; }
        public string? VerkehrsAbschnittEnde { get; set; }
        public string? UmsatzSortKassaStart { get; set; }
        public string? UmsatzSortKassaEnde { get; set; }
        public string? UmsatzSortAccountStart { get; set; }
        public string? UmsatzSortAccountEnde { get; set; }
    }
}
