/*
 * Currency selection item; string conversion yields BezeichnungKurz, which is null until set.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrWaehrungSelection
{
    public int WaehrungId { get; set; }

    public string BezeichnungKurz { get; set; }

    public string BezeichnungLang { get; set; }
    
    public override string ToString()
    {
        return BezeichnungKurz;
    }
}
