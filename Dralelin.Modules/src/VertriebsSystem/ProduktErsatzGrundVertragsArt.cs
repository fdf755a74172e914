namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain.Annotations;
using Infrastructure.Database;
using MessagePack;

/// <summary>
/// Enthält Informationen zur Verknüpfung der DB Tabellen
/// </summary>
[MessagePackObject]
[Table("VTS_Produkt_ErsatzGrund_VTS_VertragsArt")]
public sealed class ProduktErsatzGrundVertragsArt : DbEntity
{
    /// <summary>
    /// Ruft die technische Id des Mandanten ab oder legt sie fest.
    /// </summary>
    [Column("Mandant_Id")]
    [Key(102)]
    public Int32 MandantId { get; set; }

    /// <summary>
    /// Ruft die technische Id des Produkt ErsatzGrund ab oder legt sie fest.
    /// </summary>
    [LocalizedStringLength(4)]
    [Column("Produkt_ErsatzGrund_Id")]
    [Key(100)]
    public String ProduktErsatzGrundId { get; set; } = String.Empty;

    /// <summary>
    /// Ruft die technische Id des Vertragsart ab oder legt sie fest.
    /// </summary>
    [LocalizedStringLength(4)]
    [Column("VertragsArt_Id")]
    [Key(101)]
    public String VertragsArtId { get; set; } = String.Empty;

    /// <summary>
    /// Ruft die technische Id des BuchungsKreises ab oder legt sie fest.
    /// </summary>
    [Column("BuchungsKreis_Id")]
    [Key(103)]
    public Int32 BuchungsKreisId { get; set; }
    
    /// <summary>
    /// Ruft die geladenen Daten der VertragsArt ab oder legt sie fest.
    /// </summary>
    [NotMapped]
    [Key(104)]
    public VertragsArt VertragsArt { get; set; } = new();
}
