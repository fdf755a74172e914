/*
 * Response pairing a Name with a KundenNummer; its only constructor requires both values.
 */
namespace Dralelin.Modules.Kunde;

public class KundenNummerResponse
{
    public string Name { get; set; }

    public int KundenNummer { get; set; }

    public KundenNummerResponse(string name, int kundenNummer)
    {
        Name = name;
        KundenNummer = kundenNummer;
    }
}
