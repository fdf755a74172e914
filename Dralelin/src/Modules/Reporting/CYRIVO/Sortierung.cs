/*
 * Holds a Sortierung's id, number and name; ToString gives number slash name and ignores the id.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class Sortierung
{
    public int SortierungId { get; set; } = default;
    public int SortierungNummer { get; set; } = default;
    public string SortierungName { get; set; } = default;

    public override string ToString()
    {
        return $"{SortierungNummer}/{SortierungName}";
    }
}
