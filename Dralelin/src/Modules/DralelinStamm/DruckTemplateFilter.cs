/*
 * Filter row on a print template, linked through MandantId and TemplateId, storing key, value and
 * their display names.
 */
using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.DralelinStamm;

public sealed class DruckTemplateFilter : DbEntity
{
    public int MandantId { get; set; }

    public int TemplateId { get; set; }

    public string FilterKey { get; set; }

    public string FilterBezeichnung { get; set; }

    public string FilterValue { get; set; }

    public string FilterValueName { get; set; }
}
