/*
 * Same member set as KommissionDetailliertFilterData, for the KommissionNachKunden report: dates,
 * string Start/Ende pairs for Verkaeufer, Kunde and account sort, and Benutzer and KursCHF as
 * text.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KommissionNachKunden
{
    public sealed class KommissionNachKundenFilterData
    {
        public string? Benutzer { get; set; }
        public string? KursCHF { get; set; }
        public DateTime DatumStart { get; set; }
        public DateTime DatumEnde { get; set; }
        public string? VerkaeuferStart { get; set; }
        public string? VerkaeuferEnde { get; set; }
        public string? KundeStart { get; set; }
        public string? KundeEnde { get; set; }
        public string? UmsatzSortAccountStart { get; set; }
        public string? UmsatzSortAccountEnde { get; set; }
    }
}
