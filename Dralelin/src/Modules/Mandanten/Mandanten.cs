/*
 * Mandant lookup request, the Mandant data with its list of VerfahrenIds, and the Verfahren
 * record.
 */
namespace Dralelin.Modules.Mandanten;

public sealed class GetMandantByIdRequest
{
    public int MandantId { get; set; }
}
public sealed class MandantenData
{
    public int Id { get; set; }
    
    public List<int> VerfahrenIds { get; set; }

    public int Nummer { get; set; }

    public string Kuerzel { get; set; }

    public string Langtext { get; set; }

    public int Passwort { get; set; }

    public int VuCode { get; set; }
}

public sealed class Verfahren
{
    /// <summary>
    /// Lets a Verfahren be created without arguments and filled through its setters, alongside the
    /// (id, kuerzel) constructor.
    /// </summary>
    public Verfahren()
    {
    }

    public Verfahren(int id, string kuerzel)
    {
        Id = id;
        Kuerzel = kuerzel;
    }

    public int Id { get; set; }

    public string Kuerzel { get; set; }
}
