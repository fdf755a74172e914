/*
 * Holds one article's id, station number and name, and displays it as station number slash name.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class ArtikelCYRIVO
{
    public int ArtikelStationId { get; set; } = default;
    public int ArtikelStationNr { get; set; } = default;
    public string ArtikelBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{ArtikelStationNr}/{ArtikelBezeichnung}";
    }
}
