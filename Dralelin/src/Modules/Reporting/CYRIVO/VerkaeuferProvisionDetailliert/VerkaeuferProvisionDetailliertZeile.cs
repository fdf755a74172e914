/*
 * One VerkaeuferProvisionDetailliert row with Kunde, Artikel, Provisionssatz, Umsatz and Provision
 * columns.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.VerkaeuferProvisionDetailliert;

public sealed class VerkaeuferProvisionDetailliertZeile
{
    public string Kundennummer { get; set; }
    public string Kunde { get; set; }
    public string Artikelgruppe { get; set; }
    public Int32 Artikelnummer { get; set; }
    public string Artikelname { get; set; }
    public Decimal Provisionssatz { get; set; }
    /// <summary>
    /// Derived: UmsatzGesamt 100 and UmsatzCHFinEUR 30 give UmsatzEUR 70.
    /// </summary>
    public Decimal UmsatzEUR => UmsatzGesamt - UmsatzCHFinEUR;
    public Decimal UmsatzCHFinEUR { get; set; }

    public Decimal UmsatzGesamt { get; set; }

    public Decimal Provision { get; set; }
}
