/*
 * Holds a ZuAbschlag id, number and name; ToString returns number slash name, e.g. 2/Name, leaving
 * the id out.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class ZuAbschlag
{
    public int ZuAbschlagId { get; set; } = default;
    public int ZuAbschlagNummer { get; set; } = default;
    public string ZuAbschlagBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{ZuAbschlagNummer}/{ZuAbschlagBezeichnung}";
    }
}
