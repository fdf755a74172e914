/*
 * Typed counterpart of KommissionNachKundenFilterData, with the same members as
 * KommissionDetailliertRequestContext: DateTime bounds, and Verkaeufer, KundeCyrivo and Sortierung
 * pairs in place of strings.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KommissionNachKunden
{
    public sealed class KommissionNachKundenRequestContext
    {
        ///<inheritdoc cref="KommissionNachKundenFilterData.DatumStart"/>
        public DateTime DatumStart { get; set; }

        ///<inheritdoc cref="KommissionNachKundenFilterData.DatumEnde"/>
        public DateTime DatumEnde { get; set; }
        public Verkaeufer VerkaeuferStart { get; set; }
        public Verkaeufer VerkaeuferEnde { get; set; }
        public KundeCyrivo KundeStart { get; set; }
        public KundeCyrivo KundeEnde { get; set; }
        public Sortierung UmsatzSortAccountStart { get; set; }
        public Sortierung UmsatzSortAccountEnde { get; set; }
    }
}
