/*
 * Settings per MandantId: AppKey and AppSecret, a service URL with a separate ping URL, and the
 * firm's name, address and tax numbers, all held as plain strings with no validation.
 */
namespace Dralelin.Modules.KassenSicherungsVerordnung;

public class KassenSicherungsVerordnungMandantenStammdaten
{
    public int MandantId { get; set; }

    public string AppKey { get; set; }

    public string AppSecret { get; set; }

    public string UrlFiskaly { get; set; }
    
    public string PingUrlFiskaly { get; set; }

    public string FirmenName { get; set; }

    public string Strasse { get; set; }

    public string Plz { get; set; }

    public string Ort { get; set; }

    public string Land { get; set; }

    public string Steuernummer { get; set; }

    public string Umsatzsteuernummer { get; set; }
    
}
