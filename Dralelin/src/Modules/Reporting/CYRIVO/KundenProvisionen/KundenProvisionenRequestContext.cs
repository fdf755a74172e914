/*
 * Typed counterpart of KundenProvisionenFilterData, with one member per filter bound apart from
 * Benutzer and KursCHF. Each string pair becomes a pair of the matching domain type, such as
 * KundeCyrivo for Kunde and KassenKreis for Kassenkreis.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KundenProvisionen
{
    public sealed class KundenProvisionenRequestContext
    {
        ///<inheritdoc cref="KundenProvisionenFilterData.DatumStart"/>
        public DateTime DatumStart { get; set; }

        ///<inheritdoc cref="KundenProvisionenFilterData.DatumEnde"/>
        public DateTime DatumEnde { get; set; }
        /// <summary>
        /// Start and Ende of each pair share one type, and nothing here checks that Start does not
        /// exceed Ende.
        /// </summary>
        public Verkaeufer VerkaeuferStart { get; set; }
        public Verkaeufer VerkaeuferEnde { get; set; }
        public KundeCyrivo KundeStart { get; set; }
        public KundeCyrivo KundeEnde { get; set; }
        public Kassa KassaStart { get; set; }
        public Kassa KassaEnde { get; set; }
        public KassenKreis KassenkreisStart { get; set; }
        public KassenKreis KassenkreisEnde { get; set; }
        public VerkehrsAbschnitt VerkehrsAbschnittStart { get; set; }
        public VerkehrsAbschnitt VerkehrsAbschnittEnde { get; set; }
        public Sortierung UmsatzSortKassaStart { get; set; }
        public Sortierung UmsatzSortKassaEnde { get; set; }
        public Sortierung UmsatzSortAccountStart { get; set; }
        public Sortierung UmsatzSortAccountEnde { get; set; }
    }
}
