/*
 * Raw text filter for the KommissionDetailliert report: two dates plus nullable string Start/Ende
 * pairs for Verkaeufer, Kunde and the account sort key. Benutzer and KursCHF have no counterpart
 * in the request context.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KommissionDetailliert
{
    public sealed class KommissionDetailliertFilterData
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
