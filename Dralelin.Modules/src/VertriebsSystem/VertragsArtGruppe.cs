/*
 * Persists a group of contract types as a MessagePack-serializable database row, whose id and name
 * also act as the base Code and Description for generic code-and-text handling. Membership is held
 * in the list of link rows. The contract-type list is derived from those links on every read and
 * is neither serialized nor mapped.
 */
using System.Collections.Generic;
using System.Linq;
using Briraria;
using Briraria.Domain.Annotations;
using Dralelin.Infrastructure;
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
[Table("VTS_VertragsArt_Gruppe")]
public sealed class VertragsArtGruppe : StringCodeLongTextDbEntity
{
	[Key(100)]
	[Column("VertragsArtGruppe_Id")]
	[LocalizedRequired]
	[LocalizedStringLength(4, MinimumLength = 1)]
	public string VertragsArtGruppeId { get; set; } = string.Empty;

	[Key(101)]
	[Column("Mandant_Id")]
	[LocalizedRequired]
	public int MandantId { get; set; }

	[Key(102)]
	[LocalizedRequired]
	[LocalizedStringLength(50, MinimumLength = 2)]
	public string Bezeichnung { get; set; } = string.Empty;

	[IgnoreMember, NotMapped]
	public List<VertragsArt>? VertragsArten => VertragsArtGruppeVertragsArten?.Select(e => e.VertragsArt).ToList();

	[Key(104)]
	public List<VertragsArtGruppeVertragsArt> VertragsArtGruppeVertragsArten { get; set; } = [];

	[IgnoreMember, NotMapped]
	public override string Code
	{
		get => VertragsArtGruppeId;
		set => VertragsArtGruppeId = value;
	}

	[IgnoreMember, NotMapped]
	public override string? Description
	{
		get => Bezeichnung;
		set => Bezeichnung = value!;
	}

	public override string GetId() => VertragsArtGruppeId;
}
