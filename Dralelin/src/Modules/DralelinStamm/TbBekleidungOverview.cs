/*
 * List row for a clothing entry, matched by TbBekleidung.IdEquals on BekleidungId and MandantId.
 */
using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.DralelinStamm;

public sealed class TbBekleidungOverview : DbEntity
{
    public int MandantId { get; set; }

    public string BekleidungId { get; set; }

    public string Bezeichnung { get; set; }
}
