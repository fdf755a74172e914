/*
 * A pick-list entry for a transport mode, displayed by its long name alone.
 */
namespace Dralelin.Modules.Tarif;

public sealed class VerkehrsmittelSelection
{
    public int VerkehrsmittelId { get; set; }
        
    public string BezeichnungLang { get; set; }

    public override string ToString()
    {
        return BezeichnungLang;
    }
}
