/*
 * Entry stored in VTS_GeschaeftsPartner_ErfassungsGrund with the string id ErfassungsGrundId, a
 * mandant, a VertriebsBereich, a sort order and a ManuellAuswaehlbar flag. Code and Description
 * alias the id and Bezeichnung for the base entity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

[Table("VTS_GeschaeftsPartner_ErfassungsGrund")]
[MessagePackObject]
public sealed class KundenErfassungsGrund : StringCodeLongTextDbEntity
{
    /// <summary>
    /// Uses MessagePack key 201, while the id below takes key 200, so key order differs from
    /// declaration order.
    /// </summary>
    [LocalizedRequired]
    [Column("Mandant_Id")]
    [Key(201)]
    public int MandantId { get; set; }

    [Key(200)]
    [LocalizedRequired]
    [LocalizedStringLength(10, MinimumLength = 1)]
    [Column("ErfassungsGrund_Id")]
    public string ErfassungsGrundId { get; set; } = string.Empty;

    [Key(202)]
    [LocalizedRequired]
    [LocalizedStringLength(250, MinimumLength = 2)]
    public string Bezeichnung { get; set; } = string.Empty;

    [Key(203)]
    [LocalizedRequired]
    [LocalizedRange(0, 999999)]
    public int SortOrder { get; set; }

    [Key(204)]
    [LocalizedRequired]
    public VertriebsBereich VertriebsBereich { get; set; }

    [Key(205)]
    [LocalizedRequired]
    public bool ManuellAuswaehlbar { get; set; }

    /// <summary>
    /// NotMapped and IgnoreMember keep the alias out of storage and serialization. Setting it
    /// rewrites ErfassungsGrundId and thus the value GetId returns.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public override string Code
    {
        get => ErfassungsGrundId;
        set => ErfassungsGrundId = value;
    }

    [NotMapped]
    [IgnoreMember]
    public override string Description
    {
        get => Bezeichnung;
        set => Bezeichnung = value;
    }

    public override string GetId()
    {
        return ErfassungsGrundId;
    }
}
