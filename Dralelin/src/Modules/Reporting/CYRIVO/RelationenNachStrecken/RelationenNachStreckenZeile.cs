/*
 * One Relation row of the RelationenNachStrecken report that stores CHF and total figures. The EUR
 * figures are recomputed as total minus CHF on every read.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.RelationenNachStrecken
{
    public sealed class RelationenNachStreckenZeile
    {
        public int Group => 1;
        public string? Relation { get; set; }
        /// <summary>
        /// For example, AnzahlTotal 10 and AnzahlCHF 3 give AnzahlEUR 7, and a CHF value above the
        /// total gives a negative result.
        /// </summary>
        public int AnzahlEUR => AnzahlTotal - AnzahlCHF;
        public decimal VerkaufEUR => VerkaufTotal - VerkaufCHF;
        public decimal NettoEUR => NettoTotal - NettoCHF;
        public int AnzahlCHF { get; set; }
        public decimal VerkaufCHF { get; set; }
        public decimal NettoCHF { get; set; }
        public int AnzahlTotal { get; set; }
        public decimal VerkaufTotal { get; set; }
        public decimal NettoTotal { get; set; }
    }
}
