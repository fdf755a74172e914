/*
 * One UmsatzGattungOhneGK result row, with the same columns as UmsatzGattungZeile.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzGattungOhneGK;

public  sealed class UmsatzGattungOhneGKZeile
{
    /// <summary>
    /// Fixed at 1, so all rows share one Group value.
    /// </summary>
    public int Group => 1;
    public string Personenart { get; set; }
    public string ZuAbschlag { get; set; }
    public string HinRetour { get; set; }
    public string Gruppe { get; set; }
    public int Gruppenanzahl { get; set; }
    public int Personenanzahl { get; set; }
    public decimal Umsatz { get; set; }
}
