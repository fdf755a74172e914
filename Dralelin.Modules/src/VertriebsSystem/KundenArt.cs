/*
 * Customer kind stored in VTS_GeschaeftsPartner_Art, with the string code ArtId as its id, plus
 * mandant, sort order and several flags. Code and Description redirect to ArtId and Bezeichnung.
 * The base code/text handling therefore reads and writes those columns directly.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

[Table("VTS_GeschaeftsPartner_Art")]
[MessagePackObject]
public sealed class KundenArt : StringCodeLongTextDbEntity
{
    /// <summary>
    /// Maps to column Art_Id and must be 1 to 10 characters. It uses MessagePack key 201, while
    /// MandantId, declared last, takes key 200.
    /// </summary>
    [LocalizedRequired]
    [Column("Art_Id")]
    [Key(201)]
    [LocalizedStringLength(10, MinimumLength = 1)]
    public string ArtId { get; set; } = string.Empty;

    [LocalizedRequired]
    [LocalizedStringLength(250, MinimumLength = 2)]
    [Key(202)]
    public string Bezeichnung { get; set; } = string.Empty;

    [LocalizedRequired]
    [LocalizedRange(0, 999999)]
    [Key(203)]
    public int SortOrder { get; set; }

    [LocalizedRequired]
    [Key(204)]
    public bool FirmaErforderlich { get; set; }

    [LocalizedRequired]
    [Key(205)]
    public bool Web { get; set; }

    [LocalizedRequired]
    [Key(206)]
    public bool GrosskundeErforderlich { get; set; }

    [LocalizedRequired]
    [Key(207)]
    public bool CreateIdGenerator { get; set; }

    /// <summary>
    /// Required int with no range attribute, so 0 or a negative number of months passes validation.
    /// </summary>
    [LocalizedRequired]
    [Key(208)]
    public int AnonymisierungsfristInMonaten { get; set; }

    [Key(200)]
    [LocalizedRequired]
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// NotMapped and IgnoreMember keep this alias out of the table and the serialized form, so
    /// ArtId is not stored twice. Setting Code changes the id that GetId returns.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public override string Code
    {
        get => ArtId;
        set => ArtId = value;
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
        return ArtId;
    }
}
