/*
 * One VerkaeuferProvisionen row with Kunde columns, Umsatz figures and Provision.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.VerkaeuferProvisionen;

public sealed class VerkaeuferProvisionenZeile
{
    /// <summary>
    /// Fixed at 1 for every row.
    /// </summary>
    public int Group => 1;
    public string Kundennummer { get; set; }
    public string Kundenname { get; set; }
    /// <summary>
    /// Derived: 500 total minus 120 CHF gives 380.
    /// </summary>
    public decimal UmsatzEUR => UmsatzGesamt - UmsatzCHFinEUR;
    public decimal UmsatzCHFinEUR { get; set; }
    public decimal UmsatzGesamt { get; set; }
    public decimal Provision { get; set; }
}
