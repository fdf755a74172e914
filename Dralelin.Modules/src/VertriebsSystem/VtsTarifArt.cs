using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>Klasse für die Datenbanktabelle VTS_SYS_Tarifart.</summary>
public sealed class VtsTarifArt : CodeLongTextEntity<int>
{
    /// <summary>PVA-Organisation-ID.</summary>
    [Key(100)]
    public ushort? PvOrgId { get; set; }

    /// <summary>PVA-Schlüssel-Version.</summary>
    [Key(101)]
    public byte? PvKeyVersion { get; set; }

    /// <summary>ERF-Organisation-ID.</summary>
    [Key(102)]
    public ushort? ErfOrgId { get; set; }

    /// <summary>ERF-Schlüssel-Version.</summary>
    [Key(103)]
    public byte? ErfKeyVersion { get; set; }

    /// <summary>Nummer für bundesweiten ERF</summary>
    [Key(104)]
    public ushort? BundesweiteErfOrgId { get; set; }

    /// <summary>BERF-Schlüssel-Version.</summary>
    [Key(105)]
    public byte? BundesweiteErfKeyVersion { get; set; }
}
