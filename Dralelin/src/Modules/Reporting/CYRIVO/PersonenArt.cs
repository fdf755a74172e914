/*
 * Holds a PersonenArt's id, number and name; ToString shows number slash name, so the id never
 * appears.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class PersonenArt
{
    public int PersonenArtId { get; set; } = default;
    public int PersonenArtNummer { get; set; } = default;
    public string PersonenArtBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{PersonenArtNummer}/{PersonenArtBezeichnung}";
    }
}
