using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>Übersicht: Zahlungsbedingung</summary>
public sealed class ZahlungsBedingungOverview : DbEntity
{
    /// <summary>Id</summary>
    [DisplayName("Id")]
    public string ZahlungsBedingungId { get; set; } = string.Empty;

    /// <summary>Bezeichnung</summary>
    public string Bezeichnung { get; set; } = string.Empty;
}
