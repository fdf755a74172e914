/*
 * Extends the inherited activity context with inspection data; KontrollArt and the start stop must
 * be set, and the rest may stay null.
 */
using Dralelin.WL.Haltestellen;
using Dralelin.WL.Taetigkeiten;

namespace Dralelin.WL.Kontrolle;

public sealed class KontrolleContext : DurchgefuehrteTaetigkeitenContext
{
    public required KontrollArt KontrollArt { get; set; }

    public int? Wagennummer { get; set; }

    public int? AnzahlFahrgaeste { get; set; }

    public required WlHaltestellenStandort KontrollStartStandort { get; set; }

    public  WlHaltestellenStandort KontrollEndeStandort { get; set; }
}
