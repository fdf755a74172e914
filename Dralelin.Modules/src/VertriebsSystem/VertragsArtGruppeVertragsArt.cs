/*
 * Links one contract type to one contract type group for a given MandantId and BuchungsKreisId,
 * stored as a MessagePack-serializable database row.
 */
using Briraria.Domain.Annotations;
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
[Table("VTS_VertragsArt_VertragsArt_Gruppe")]
public sealed class VertragsArtGruppeVertragsArt : DbEntity
{
	[Key(100)]
	[Column("VertragsArtGruppe_Id")]
	[LocalizedStringLength(4)]
	public string VertragsArtGruppeId { get; set; } = string.Empty;

	[Key(101)]
	[Column("VertragsArt_Id")]
	[LocalizedStringLength(4)]
	public string VertragsArtId { get; set; } = string.Empty;

	[Key(102)]
	[Column("Mandant_Id")]
	public int MandantId { get; set; }

	[Key(103)]
	[Column("BuchungsKreis_Id")]
	public int BuchungsKreisId { get; set; }

	/// <summary>
	/// Serialized with the link but not mapped to a column. A new link starts with an empty
	/// VertragsArt rather than null.
	/// </summary>
	[Key(104), NotMapped]
	public VertragsArt VertragsArt { get; set; } = new();
}
