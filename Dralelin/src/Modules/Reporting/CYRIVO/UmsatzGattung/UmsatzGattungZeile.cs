/*
 * One UmsatzGattung result row with text columns, two counts and a decimal Umsatz.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzGattung;

public  sealed class UmsatzGattungZeile
{
    /// <summary>
    /// Fixed at 1, so every row shares the same Group value.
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
