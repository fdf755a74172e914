/*
 * Holds a Richtung id and name; ToString returns the name as is, without the id.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class RichtungCYRIVO
{
    public int RichtungId { get; set; } = default;
    public string RichtungBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return RichtungBezeichnung;
    }
}
