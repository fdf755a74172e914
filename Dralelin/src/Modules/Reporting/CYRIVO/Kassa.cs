/*
 * Holds a Kassa's id, name and optional Standort; ToString shows id slash name, never the
 * Standort.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class Kassa
{
    public int KassaId { get; set; } = default;
    public string KassenName { get; set; } = default;
    public string? Standort { get; set; } = default;

    public override string ToString()
    {
        return $"{KassaId}/{KassenName}";
    }
}
