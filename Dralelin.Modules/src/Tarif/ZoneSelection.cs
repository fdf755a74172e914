/*
 * A zone pick-list entry with number, name and validity range, displayed by its name alone.
 */
using System;

namespace Dralelin.Modules.Tarif;

public sealed class ZoneSelection
{
    public int ZoneId { get; set; }
    public string Nummer { get; set; }
    public string Bezeichnung { get; set; }
    public DateTime? GueltigAb { get; set; }
    public DateTime? GueltigBis { get; set; }

    public override string ToString()
    {
        return Bezeichnung;
    }
}
