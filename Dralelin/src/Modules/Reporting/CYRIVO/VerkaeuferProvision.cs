/*
 * Holds the same fields as Verkaeufer plus a VerkaeuferId; ToString appends that id in parentheses
 * after the AccountName/Nachname, Vorname text.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class VerkaeuferProvision
{
    public int AccountId { get; set; } = default;
    public string AccountName { get; set; } = default;
    public string Vorname { get; set; } = default;
    public string Nachname { get; set; } = default;

    public int VerkaeuferId { get; set; } = default;

    public override string ToString()
    {
        return $"{AccountName}/{Nachname}, {Vorname} (VerkäuferId: {VerkaeuferId})";
    }
}
