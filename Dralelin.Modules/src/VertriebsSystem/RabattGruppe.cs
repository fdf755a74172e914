using System.ComponentModel.DataAnnotations;

using Briraria.Domain.Annotations;

using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Rabattgruppe für Provisions Verwendung dieser ist veraltet
/// </summary>
[MessagePackObject]
public sealed class RabattGruppe : CodeLongTextDbEntity<string>, ICloneable<RabattGruppe>
{
    /// <summary>
    /// DB ID (AutoIncrement)
    /// </summary>
    [Key(200)]
    public int? Id { get; set; }

    /// <summary>
    /// Id der Rabattgruppe; Diese ist nicht mehr zu verwenden!!
    /// </summary>
    [Key(201)]
    public int RabattgruppeId { get; set; }

    /// <summary>
    /// Collection von einzelnen Rabattstufen
    /// </summary>
    [Display(Name = "Rabatt Stufen", Description = "Die Stufen der Rabattgruppe")]
    [Key(202)]
    public List<RabattStufe> RabattStufen { get; set; }

    /// <summary>
    /// Datum ab dem die Rabattgruppe aktiv wird
    /// </summary>
    [LocalizedRequired]
    [Display(
        Name = "Gültig Ab",
        Description = @"Gibt den Zeitpunkt ab welchem die Rabattgruppe für den Vertrag angwandt wird an"
    )]
    [Key(203)]
    public DateTime GueltigAb { get; set; }

    /// <inheritdoc />
    public RabattGruppe Clone() => new()
    {
        Id = Id,
        RabattgruppeId = RabattgruppeId,
        Description = Description,
        GueltigAb = GueltigAb,
        Code = Code,
        RV = RV,
        RabattStufen = new List<RabattStufe>(RabattStufen),
    };

    /// <summary>
    /// Clone copies the RabattStufen list into a new list but shares the RabattStufe objects
    /// themselves, so editing a tier in the copy also changes the source. If RabattStufen is null,
    /// the List constructor throws ArgumentNullException.
    /// </summary>
    object ICloneable.Clone() => Clone();
}
