/*
 * Customer area stored in VTS_GeschaeftsPartner_Bereich, keyed by the string BereichId. It is tied
 * to a mandant and a VertriebsBereich and has a sort order. Code and Description alias BereichId
 * and Bezeichnung for the base class.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

[Table("VTS_GeschaeftsPartner_Bereich")]
[MessagePackObject]
public sealed class KundenBereich : StringCodeLongTextDbEntity
{
    /// <summary>
    /// Maps to column Bereich_Id and must be 1 to 10 characters; it is also what GetId returns.
    /// </summary>
    [Key(100)]
    [LocalizedRequired]
    [LocalizedStringLength(10, MinimumLength = 1)]
    [Column("Bereich_Id")]
    public string BereichId { get; set; } = string.Empty;

    [Key(101)]
    [LocalizedRequired]
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    [Key(102)]
    [LocalizedRequired]
    [LocalizedStringLength(250, MinimumLength = 2)]
    public string Bezeichnung { get; set; } = string.Empty;

    [Key(103)]
    [LocalizedRequired]
    public VertriebsBereich VertriebsBereich { get; set; }

    [Key(104)]
    [LocalizedRequired]
    [LocalizedRange(0, 999999)]
    public int SortOrder { get; set; }

    /// <summary>
    /// Excluded from mapping and MessagePack so the alias does not duplicate BereichId. Writing
    /// Code rewrites the id.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public override string Code
    {
        get => BereichId;
        set => BereichId = value;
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
        return BereichId;
    }
}
