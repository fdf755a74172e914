/*
 * Plain holder linking an Account to a VertragKey, with external numbers and an optional parent
 * debitor id.
 */
using Dralelin.Modules.AccessControl;

namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsStelleKonto
{
    public Account Account { get; set; }
    public VertragKey Vertrag { get; set; }
    public string FremdVertriebsStellenNummer { get; set; }
    public string BankNummer { get; set; }
    public int? UebgeordneterDebitorId { get; set; }
}
