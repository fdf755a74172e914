/*
 * List row for customer kinds with id, name and sort order; DisplayName sets the "Id" and
 * "Sortierung" headers.
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class KundenArtOverview : DbEntity
{
    [DisplayName("Id")]
    public string ArtId { get; set; } = string.Empty;

    public string Bezeichnung { get; set; } = string.Empty;

    [DisplayName("Sortierung")]
    public int SortOrder { get; set; }
}
