/*
 * Plain data holder for one user: AccountName, Vorname, Nachname, the GruppeId link, the Aktiv and
 * IsGesperrt flags, ErheberNr, SmartCard and a password-change-at-login flag.
 */
namespace Dralelin.Modules.BenutzerMandant;

public sealed class BenutzerMandantData
{
    public int Id { get; set; }
    public string AccountName { get; set; }
    public string Vorname { get; set; }
    public string Nachname { get; set; }
    public int GruppeId { get; set; }
    public bool Aktiv { get; set; }
    public string ErheberNr { get; set; }
    public bool IsGesperrt { get; set; }
    public bool ChangePasswordAtNextLogin { get; set; }
    public string SmartCard { get; set; }
}
