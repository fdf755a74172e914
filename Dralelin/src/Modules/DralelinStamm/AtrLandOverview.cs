/*
 * Subset of country fields (key, Bezeichnung, sort order and EU flag), matched by
 * AtrLand.IdEquals.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrLandOverview : DbEntity
{
    public string LandId { get; set; }

    public string Bezeichnung { get; set; }

    public int SortOrder { get; set; }

    public bool IsEUMitglied { get; set; }
}
