/*
 * List row showing id, name, VertriebsBereich, the manual-selection flag and sort order, with
 * German column headers set through DisplayName.
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class KundenErfassungsGrundOverview : DbEntity
{
    [DisplayName("Id")]
    public string ErfassungsGrundId { get; set; } = string.Empty;

    public string Bezeichnung { get; set; } = string.Empty;

    public VertriebsBereich VertriebsBereich { get; set; }

    [DisplayName("Manuell Auswählbar")]
    public bool ManuellAuswaehlbar { get; set; }

    [DisplayName("Sortierung")]
    public int SortOrder { get; set; }
}
