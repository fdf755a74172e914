/*
 * Minimal account data with id, account name, first and last name and an active flag.
 */
namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung.Domain;

public sealed class VDBSAccount
{
    public int Id { get; set; }
    public string? AccountName { get; set; }

    public string? Vorname { get; set; }
    public string? Nachname { get; set; }

    public bool Aktiv { get; set; }
}
