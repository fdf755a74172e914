/*
 * Persists a representative role for each MandantId and BuchungsKreisId as a
 * MessagePack-serializable row. Its id and name act as the base Code and Description. Clone
 * produces a new, detached instance.
 */
using System;
using Briraria;
using Briraria.Domain.Annotations;
using Dralelin.Infrastructure;
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
[Table("VTS_VertreterRolle")]
public sealed class VertreterRolle : StringCodeLongTextDbEntity, ICloneable<VertreterRolle>
{
	[Key(100)]
	[Column("VertreterRolle_Id")]
	[LocalizedRequired]
	[LocalizedStringLength(4, MinimumLength = 1)]
	public string VertreterRolleId { get; set; } = string.Empty;

	[Key(101)]
	[Column("Mandant_Id")]
	[LocalizedRequired]
	public int MandantId { get; set; }

	[Key(102)]
	[Column("BuchungsKreis_Id")]
	[LocalizedRequired]
	public int BuchungsKreisId { get; set; }

	[Key(103)]
	[LocalizedRequired]
	[LocalizedStringLength(50, MinimumLength = 2)]
	public string Bezeichnung { get; set; } = string.Empty;

	[IgnoreMember, NotMapped]
	public override string Code
	{
		get => VertreterRolleId;
		set => VertreterRolleId = value;
	}

	[IgnoreMember, NotMapped]
	public override string? Description
	{
		get => Bezeichnung;
		set => Bezeichnung = value!;
	}

	/// <summary>
	/// Copies through Code and Description, whose setters write VertreterRolleId and Bezeichnung,
	/// so the clone ends up with all four stored values. Base-class members other than these are
	/// not set on the copy.
	/// </summary>
	public VertreterRolle Clone() => new()
	{
		Code = Code,
		MandantId = MandantId,
		BuchungsKreisId = BuchungsKreisId,
		Description = Description
	};

	/// <summary>
	/// The non-generic ICloneable call forwards to the typed Clone, so both interfaces return the
	/// same kind of copy.
	/// </summary>
	object ICloneable.Clone() => Clone();

	public override string GetId() => VertreterRolleId;
}
