using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>Übersicht: Zahlungsanteil</summary>
public sealed class ZahlungsAnteilOverview : DbEntity
{
    /// <summary>Id</summary>
    [DisplayName("Id")]
    public string ZahlungsAnteilId { get; set; } = string.Empty;

    /// <summary>Bezeichnung</summary>
    public string Bezeichnung { get; set; } = string.Empty;
}
