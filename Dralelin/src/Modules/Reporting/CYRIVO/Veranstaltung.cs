/*
 * Holds a Veranstaltung's id, Nummer and Bezeichnung; ToString joins number and name with a
 * hyphen, not a slash.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class Veranstaltung
{
    public int VeranstaltungId { get; set; } = default;
    public int Nummer { get; set; } = default;
    public string Bezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{Nummer}-{Bezeichnung}";
    }
}
