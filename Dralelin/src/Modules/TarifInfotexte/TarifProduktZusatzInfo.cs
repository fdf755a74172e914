/*
 * Holds a Beschreibung starting as an empty string; the setter ignores values longer than 4000
 * characters, keeping the previous text.
 */
namespace Dralelin.Modules.TarifInfotexte;

public abstract class TarifProduktZusatzInfo
{
    private string beschreibung = string.Empty;

    public string Beschreibung
    {
        get { return this.beschreibung; }
        set
        {
            if (value.Length <= 4000)
            {
                this.beschreibung = value;
            }
        }
    }
}
