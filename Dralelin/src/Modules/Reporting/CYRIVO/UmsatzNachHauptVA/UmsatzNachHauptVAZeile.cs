/*
 * One UmsatzNachHauptVA result row: HauptVerkehrsAbschnitt name and id, text columns and nullable
 * totals.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachHauptVA;

public sealed class UmsatzNachHauptVAZeile
{
    public String HauptVerkehrsAbschnitt { get; set; }
    public int HauptVerkehrsAbschnittId { get; set; }
    public String Gruppe { get; set; }
    public String Artikel { get; set; }
    public String Personenart { get; set; }
    public String Zubschlag { get; set; }
    public int? AnzahlTotal { get; set; }
    /// <summary>
    /// Nullable, so a missing total stays null rather than zero.
    /// </summary>
    public decimal? PreisInCentTotal { get; set; }
}
