/*
 * Raw text filter for the KundenUmsatzDetailliert report: two dates plus nullable string
 * Start/Ende pairs for Verkaeufer, Kunde, Kassa, Kassenkreis and two sort keys. Benutzer and
 * KursCHF have no counterpart in KundenUmsatzDetailliertRequestContext.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KundenUmsatzDetailliert
{
    public sealed class KundenUmsatzDetailliertFilterData
    {
        public string? Benutzer { get; set; }
        public string? KursCHF { get; set; }
        /// <summary>
        /// Left unset, these are DateTime.MinValue.
        /// </summary>
        public DateTime DatumStart { get; set; }
        public DateTime DatumEnde { get; set; }
        public string? VerkaeuferStart { get; set; }
        public string? VerkaeuferEnde { get; set; }
        /// <summary>
        /// Customer bounds resolve to KundeCyrivo in the request context.
        /// </summary>
        public string? KundeStart { get; set; }
        public string? KundeEnde { get; set; }
        /// <summary>
        /// Unlike KundenProvisionenFilterData, this filter has no VerkehrsAbschnitt pair.
        /// </summary>
        public string? KassaStart { get; set; }
        public string? KassaEnde { get; set; }
        public string? KassenkreisStart { get; set; }
        public string? KassenkreisEnde { get; set; }
        public string? UmsatzSortKassaStart { get; set; }
        public string? UmsatzSortKassaEnde { get; set; }
        public string? UmsatzSortAccountStart { get; set; }
        public string? UmsatzSortAccountEnde { get; set; }
    }
}
