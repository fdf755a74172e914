/*
 * Reduced user record with Id, AccountName, Vorname, Nachname, the GruppeId link and a
 * password-change-at-login flag.
 */
namespace Dralelin.Modules.BenutzerTELVILIA;

public sealed class BenutzerTELVILIAData
{
    public int Id { get; set; }
    public string AccountName { get; set; }
    public string Vorname { get; set; }
    public string Nachname { get; set; }
    public int GruppeId { get; set; }
    public bool ChangePasswordAtNextLogin { get; set; }
}
