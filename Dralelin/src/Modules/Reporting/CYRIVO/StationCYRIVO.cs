/*
 * Holds a station's id and name; ToString shows them as id slash name, e.g. 7/Name.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class StationCYRIVO
{
    public int StationId { get; set; } = default;
    public string StationBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{StationId}/{StationBezeichnung}";
    }
}
