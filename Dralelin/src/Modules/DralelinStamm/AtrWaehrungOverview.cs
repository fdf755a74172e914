/*
 * Overview row for a currency. GetId and SetId route the base id to WaehrungId exactly as
 * AtrWaehrung does, and MandantId stays outside that id.
 */
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrWaehrungOverview : DbEntity<int>
{
   
    public override int GetId()
    {
        return WaehrungId;
    }

    public override void SetId(int id)
    {
        WaehrungId = id;
    }

    public int MandantId { get; set; }

    public int WaehrungId { get; set; }

    public int Kode { get; set; }

    public string BezeichnungKurz { get; set; }

    public string BezeichnungLang { get; set; }
}
