/*
 * Dropdown item for a filter key; ToString shows only Bezeichnung.
 */
namespace Dralelin.Modules.DralelinStamm;
public sealed class DruckTemplateFilterNameSelection
{
    public string FilterKey { get; set; }

    public string Bezeichnung { get; set; }


    public override string ToString()
    {
        return this.Bezeichnung;
    }
}
