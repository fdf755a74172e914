using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>Klasse für die Datenbanktabelle VTS_Produktselektor.</summary>
[MessagePackObject]
public sealed class ProduktSelektorMitTarifArt : CodeLongTextEntity<string>
{
    /// <summary>Selektor der Tarifart. Foreign Key in VTS_SYS_Tarifart.</summary>
    [Key(100)]
    public int TarifArtId { get; set; }

    /// <summary>
    /// Gibt an, ob das Produkt ein HauptProdukt ist
    /// </summary>
    [Key(101)]
    public bool HauptProdukt { get; set; }

    /// <summary>
    /// Gibt an, ob das Produkt ein NebenProdukt ist
    /// </summary>
    [Key(102)]
    public bool NebenProdukt { get; set; }
}
