/*
 * List row for a print template, matched to DruckTemplate by DruckTemplate.IdEquals.
 */
using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.DralelinStamm;

public sealed class DruckTemplateOverview : DbEntity
{
    public int MandantId { get; set; }

    public int TemplateId { get; set; }

    public int FileId { get; set; }

    public string Bezeichnung { get; set; }
}
