/*
 * Holds a contract block reason's id, description and sort position; both strings start empty
 * instead of null.
 */
using System.ComponentModel;

namespace Dralelin.Shared.Domain;

public sealed class VertragsSperrGrundOverview : DbEntity
{
    [DisplayName("Id")]
    public string SperrGrundId { get; set; } = string.Empty;
        
    public string Bezeichnung { get; set; } = string.Empty;

    [DisplayName("Sortierung")]
    public int SortOrder { get; set; }
}
