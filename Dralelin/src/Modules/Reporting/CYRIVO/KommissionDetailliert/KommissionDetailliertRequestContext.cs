/*
 * Typed counterpart of KommissionDetailliertFilterData. The Verkaeufer, Kunde and account-sort
 * bounds are held as Verkaeufer, KundeCyrivo and Sortierung objects, and the dates reuse the
 * filter's documentation.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KommissionDetailliert
{
    public sealed class KommissionDetailliertRequestContext
    {
        ///<inheritdoc cref="KommissionDetailliertFilterData.DatumStart"/>
        public DateTime DatumStart { get; set; }

        ///<inheritdoc cref="KommissionDetailliertFilterData.DatumEnde"/>
        public DateTime DatumEnde { get; set; }
        public Verkaeufer VerkaeuferStart { get; set; }
        public Verkaeufer VerkaeuferEnde { get; set; }
        public KundeCyrivo KundeStart { get; set; }
        public KundeCyrivo KundeEnde { get; set; }
        public Sortierung UmsatzSortAccountStart { get; set; }
        public Sortierung UmsatzSortAccountEnde { get; set; }
    }
}
