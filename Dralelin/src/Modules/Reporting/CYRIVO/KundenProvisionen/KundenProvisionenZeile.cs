/*
 * One customer row of the KundenProvisionen report. Umsatz, UmsatzProvision, Provisionssatz and
 * Provision are plain decimals, and none is computed from the others here.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.KundenProvisionen
{
    public sealed class KundenProvisionenZeile
    {
        public string? Kundenname { get; set; }
        public int Kundennummer { get; set; }
        public decimal Umsatz { get; set; }
        public decimal UmsatzProvision { get; set; }
        public decimal Provisionssatz { get; set; }
        public decimal Provision { get; set; }
    }
}
