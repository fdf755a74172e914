/*
 * Holds a KassenKreis id and name, which ToString shows as id slash name, e.g. 4/Name.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class KassenKreis
{
    public int KassenKreisId { get; set; } = default;
    public string KassenKreisname { get; set; } = default;

    public override string ToString()
    {
        return $"{KassenKreisId}/{KassenKreisname}";
    }
}
