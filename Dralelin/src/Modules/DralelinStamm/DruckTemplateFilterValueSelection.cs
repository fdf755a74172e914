/*
 * Selectable value for a FilterKey. ToString renders it as "FilterValue - Bezeichnung".
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class DruckTemplateFilterValueSelection
{
    public string FilterKey { get; set; }

    public string FilterValue { get; set; }

    public string Bezeichnung { get; set; }

    public override string ToString()
    {
        return $"{FilterValue} - {this.Bezeichnung}";
    }
}
