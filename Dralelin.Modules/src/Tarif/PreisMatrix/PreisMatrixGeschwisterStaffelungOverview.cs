/*
 * Read-only list projection of the graduated price entry, without the version id or validation
 * attributes. GetId and SetId map the base entity id to PreisMatrixGeschwisterStaffelungId.
 */
using Dralelin.Modules.VertriebsSystem;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif.PreisMatrix;

public sealed class PreisMatrixGeschwisterStaffelungOverview : DbEntity<int>
{
    public int PreisMatrixGeschwisterStaffelungId { get; set; }

    public string? Bezeichnung { get; set; }

    public int ProduktId { get; set; }

    public KindStaffelung KindStaffelung { get; set; }

    public int EigenanteilInEuroCent { get; set; }

    public override int GetId()
    {
        return PreisMatrixGeschwisterStaffelungId;
    }

    public override void SetId(int id)
	{
        PreisMatrixGeschwisterStaffelungId = id;
    }
}
