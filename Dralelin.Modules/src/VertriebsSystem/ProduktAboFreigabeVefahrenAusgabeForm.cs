namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain;
using Briraria.Domain.Annotations;
using Infrastructure.Database;
using MessagePack;
using Tarif;

/// <summary>
/// Enthält Informationen zur Verknüpfung der DB Tabellen
/// </summary>
[Table("TM_Produkt_ABO_FreigabeVerfahren_AusgabeForm")]
[MessagePackObject]
public sealed class ProduktAboFreigabeVefahrenAusgabeForm : DbEntity<ProduktAboFreigabeVefahrenAusgabeFormKey>, ICloneable<ProduktAboFreigabeVefahrenAusgabeForm>
{
    // Felder

    /// <summary>
    /// Ruft die ID des Produktes ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Column("Produkt_ABO_Id")]
    [Key(100)]
    public Int32 ProduktAboId { get; set; }
    
    /// <summary>
    /// Ruft die ID des Freigabeverfahrens ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Column("FreigabeVerfahren_Id")]
    [Key(101)]
    public String FreigabeVerfahrenId { get; set; } = String.Empty;
    
    /// <summary>
    /// Ruft die ID des Mandanten ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Column("Mandant_Id")]
    [Key(102)]
    public Int32 MandantId { get; set; }
    
    /// <summary>
    /// Ruft die ID der Ausgabeform ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Column("AusgabeForm_Id")]
    [Key(103)]
    public Int32 AusgabeFormId { get; set; }

    /// <summary>
    /// Lädt die Daten der Ausgabeform.
    /// </summary>
    [NotMapped]
    [Key(104)]
    public AusgabeForm? AusgabeForm { get; set; }

    /// <summary>
    /// Ruft die ID der Version dieses Verfahrens ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Column("Version_Id")]
    [Key(105)]
    public Int32 VersionId { get; set; }
    
    /// <summary>
    /// Ruft den <see cref="Key"/> ab oder setzt ihn.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public ProduktAboFreigabeVefahrenAusgabeFormKey Key 
    { 
        // The getter builds a new key object on every call, so changing a property of the returned
        // key never writes back into this entity; assign a whole key through the setter instead.
        get => new(ProduktAboId, FreigabeVerfahrenId, MandantId, AusgabeFormId, VersionId);
        // Copies all five parts from the key. Clone and this setter must list the same fields,
        // otherwise a copied row points at a different database record. A null value throws a
        // NullReferenceException at the first assignment, after which no field has changed.
        set
        {
            // The five fields are written one by one, so an exception partway through leaves a mix
            // of old and new key parts.
            ProduktAboId = value.ProduktAboId;
            FreigabeVerfahrenId = value.FreigabeVerfahrenId;
            MandantId = value.MandantId;
            AusgabeFormId = value.AusgabeFormId;
            VersionId = value.VersionId;
        }
    }
    
    /// <summary>
    /// Ruft die Id des Protokolls ab.
    /// </summary>
    /// <remarks>
    /// Diese Operation wird, z.B. in der Protokollierung, verwendet. 
    /// Achtung! Die Operation ist nicht zu verwechseln mit <see cref="GetHashCode"/>!
    /// </remarks>
    /// <returns>Liefert die Id der Entität.</returns>
    public override ProduktAboFreigabeVefahrenAusgabeFormKey GetId() => Key;

    /// <summary>
    /// Erstellt eine neue Instanz als Kopie dieser Instanz.
    /// </summary>
    /// <returns>Die Kopie dieser Instanz.</returns>
    public ProduktAboFreigabeVefahrenAusgabeForm Clone() =>
        new()
        {
            ProduktAboId = ProduktAboId,
            FreigabeVerfahrenId = FreigabeVerfahrenId,
            MandantId = MandantId,
            AusgabeFormId = AusgabeFormId,
            VersionId = VersionId,
        };

    /// <summary>
    /// Erstellt eine neue Instanz als Kopie dieser Instanz (rein abstrakt).
    /// </summary>
    /// <returns>Die Kopie dieser Instanz.</returns>
    Object ICloneable.Clone() => Clone();
}
