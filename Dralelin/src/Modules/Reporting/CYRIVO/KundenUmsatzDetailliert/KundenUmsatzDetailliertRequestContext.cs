/*
 * Typed counterpart of KundenUmsatzDetailliertFilterData. Each string bound is held as a
 * Verkaeufer, KundeCyrivo, Kassa, KassenKreis or Sortierung, and the dates reuse the filter's
 * documentation.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KundenUmsatzDetailliert
{
    public sealed class KundenUmsatzDetailliertRequestContext
    {
        ///<inheritdoc cref="KundenUmsatzDetailliertFilterData.DatumStart"/>
        public DateTime DatumStart { get; set; }

        ///<inheritdoc cref="KundenUmsatzDetailliertFilterData.DatumEnde"/>
        public DateTime DatumEnde { get; set; }
        public Verkaeufer VerkaeuferStart { get; set; }
        public Verkaeufer VerkaeuferEnde { get; set; }
        public KundeCyrivo KundeStart { get; set; }
        public KundeCyrivo KundeEnde { get; set; }
        /// <summary>
        /// No pair here is checked for being set or for its order.
        /// </summary>
        public Kassa KassaStart { get; set; }
        public Kassa KassaEnde { get; set; }
        public KassenKreis KassenkreisStart { get; set; }
        public KassenKreis KassenkreisEnde { get; set; }
        public Sortierung UmsatzSortKassaStart { get; set; }
        public Sortierung UmsatzSortKassaEnde { get; set; }
        public Sortierung UmsatzSortAccountStart { get; set; }
        public Sortierung UmsatzSortAccountEnde { get; set; }
    }
}
