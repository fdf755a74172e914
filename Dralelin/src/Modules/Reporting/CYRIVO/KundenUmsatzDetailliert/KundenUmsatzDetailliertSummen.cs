/*
 * Eight decimal totals for the KundenUmsatzDetailliert report. KundenUmsatzDetailliertZeile has
 * members with the same eight Summe names, and nothing in this class fills them.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.KundenUmsatzDetailliert
{
    public sealed class KundenUmsatzDetailliertSummen
    {
        public decimal SummeBZ_CHFinEUR { get; set; }
        public decimal SummeBZ_CHF { get; set; }
        public decimal SummeFG { get; set; }
        public decimal SummeGS { get; set; }
        public decimal SummeKA { get; set; }
        public decimal SummeKM { get; set; }
        public decimal SummeRE { get; set; }
        public decimal SummeKassastandEUR { get; set; }
    }
}
