using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>Übersicht: Zahlweg</summary>
public sealed class ZahlWegOverview : DbEntity
{
    /// <summary>Id</summary>
    [DisplayName("Id")]
    public string ZahlWegId { get; set; } = string.Empty;

    /// <summary>Bezeichnung</summary>
    public string Bezeichnung { get; set; } = string.Empty;
}
