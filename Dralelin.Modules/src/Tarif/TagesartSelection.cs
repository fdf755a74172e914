/*
 * A day type entry for Linienvariante.TagesartSelections, displayed by its Bezeichnung alone.
 */
using Briraria;

namespace Dralelin.Modules.Tarif;

public sealed class TagesartSelection : DbEntity
{
    public int TagesartId { get; set; }
    public string Bezeichnung { get; set; }

    public override string ToString()
    {
        return Bezeichnung;
    }
}
