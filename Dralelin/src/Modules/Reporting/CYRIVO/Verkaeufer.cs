/*
 * Holds an account id and name plus Vorname and Nachname; ToString renders AccountName/Nachname,
 * Vorname and leaves the id out.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class Verkaeufer
{
    public int AccountId { get; set; } = default;
    public string AccountName { get; set; } = default;
    public string Vorname { get; set; } = default;
    public string Nachname { get; set; } = default;

    public override string ToString()
    {
        return $"{AccountName}/{Nachname}, {Vorname}";
    }
}
