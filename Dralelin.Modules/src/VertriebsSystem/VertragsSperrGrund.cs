/*
 * Persists a contract block reason for each MandantId as a MessagePack-serializable database row.
 * The row carries a sort position and three flags that say whether cancellation, penalty
 * application or dunning is blocked. SperrGrundId and Bezeichnung also act as the base Code and
 * Description, so reading or writing either pair changes the same stored values.
 */
using Briraria;
using Briraria.Domain.Annotations;
using Dralelin.Infrastructure;
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
[Table("VTS_Vertrag_Sperrgrund")]
public sealed class VertragsSperrGrund : StringCodeLongTextDbEntity
{
	[Key(100)]
	[Column("SperrGrund_Id")]
	[LocalizedRequired]
	[LocalizedStringLength(10, MinimumLength = 1)]
	public string SperrGrundId { get; set; } = string.Empty;

	[Key(101)]
	[Column("Mandant_Id")]
	[LocalizedRequired]
	public int MandantId { get; set; }

	[Key(102)]
	[LocalizedRequired]
	[LocalizedStringLength(250, MinimumLength = 2)]
	public string Bezeichnung { get; set; } = string.Empty;

	/// <summary>
	/// Validation allows values from 0 through 999,999 inclusive. Values outside that range fail
	/// validation before the row is saved.
	/// </summary>
	[Key(103)]
	[LocalizedRequired]
	[LocalizedRange(0, 999_999)]
	public int SortOrder { get; set; }

	[Key(104)]
	[LocalizedRequired]
	public bool KuendigungsSperreAktiv { get; set; }

	[Key(105)]
	[LocalizedRequired]
	public bool StrafantragsSperreAktiv { get; set; }

	[Key(106)]
	[LocalizedRequired]
	public bool MahnungsSperreAktiv { get; set; }

	[IgnoreMember, NotMapped]
	public override string Code
	{
		get => SperrGrundId;
		set => SperrGrundId = value;
	}

	[IgnoreMember, NotMapped]
	public override string? Description
	{
		get => Bezeichnung;
		set => Bezeichnung = value!;
	}

	/// <summary>
	/// The id comes from SperrGrundId alone; MandantId is not part of it.
	/// </summary>
	public override string GetId() => SperrGrundId;
}
