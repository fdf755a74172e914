/*
 * List row for customer areas with id, name and sort order; DisplayName sets the "Id" and
 * "Sortierung" headers.
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class KundenBereichOverview : DbEntity
{
    [DisplayName("Id")]
    public string BereichId { get; set; } = string.Empty;

    public string Bezeichnung { get; set; } = string.Empty;

    [DisplayName("Sortierung")]
    public int SortOrder { get; set; }
}
