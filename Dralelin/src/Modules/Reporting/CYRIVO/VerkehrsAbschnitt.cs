/*
 * Holds a VerkehrsAbschnitt's id, its number as text and its name; ToString shows only the name.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class VerkehrsAbschnitt
{
    public int VerkehrsAbschnittId { get; set; } = default;
    public string VerkehrsAbschnittNummer { get; set; } = default;
    public string VerkehrsAbschnittName { get; set; } = default;

    public override string ToString()
    {
        return $"{VerkehrsAbschnittName}";
    }
}
