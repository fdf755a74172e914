/*
 * Holds a HauptVerkehrsAbschnitt number and name; ToString returns only the name, without the
 * number.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class HauptVerkehrsAbschnitt
{
    public int HauptVerkehrsAbschnittNr { get; set; } = default;
    public string HauptVerkehrsAbschnittName { get; set; } = default;

    public override string ToString()
    {
        return $"{HauptVerkehrsAbschnittName}";
    }
}
