/*
 * Persists a payment interval for each MandantId as a MessagePack-serializable row, with an
 * optional month count. Its id and name act as the base Code and Description. The class supports
 * typed cloning and value equality. Equality relies on the base comparison plus the month count,
 * and the hash combines the base hash, Code, Description and the month count.
 */
using System;
using Briraria;
using Briraria.Domain.Annotations;
using Dralelin.Infrastructure;
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
[Table("VTS_ZahlungsAbstand")]
public sealed class ZahlungsAbstand : StringCodeLongTextDbEntity, ICloneable<ZahlungsAbstand>, IEquatable<ZahlungsAbstand?>
{
	[Key(100)]
	[Column("ZahlungsAbstand_Id")]
	[LocalizedRequired]
	[LocalizedStringLength(4, MinimumLength = 1)]
	public string ZahlungsAbstandId { get; set; } = string.Empty;

	[Key(101)]
	[Column("Mandant_Id")]
	[LocalizedRequired]
	public int MandantId { get; set; }

	[Key(102)]
	[LocalizedRequired]
	[LocalizedStringLength(50, MinimumLength = 2)]
	public string Bezeichnung { get; set; } = string.Empty;
	/// <summary>
	/// Optional: Für die einfacher Berechnung der Zahlungen wird gespeichert um wieviele Monate verzögert die Zahlung stattfinden soll
	/// </summary>
	[Key(103)]
	public int? AnzahlMonate { get; set; }

	[IgnoreMember, NotMapped]
	public override string Code
	{
		get => ZahlungsAbstandId;
		set => ZahlungsAbstandId = value;
	}

	[IgnoreMember, NotMapped]
	public override string? Description
	{
		get => Bezeichnung;
		set => Bezeichnung = value!;
	}

	/// <summary>
	/// Copies the four stored values directly. Base-class members beyond them are not set on the
	/// copy.
	/// </summary>
	public ZahlungsAbstand Clone() => new()
	{
		ZahlungsAbstandId  = ZahlungsAbstandId,
		MandantId          = MandantId,
		Bezeichnung        = Bezeichnung,
		AnzahlMonate       = AnzahlMonate
	};

	object ICloneable.Clone() => Clone();

	/// <summary>
	/// Any object that is not a ZahlungsAbstand, including null, compares as unequal.
	/// </summary>
	public override bool Equals(object? obj) => (obj is ZahlungsAbstand c) && Equals(c);

	/// <summary>
	/// Requires base equality and a matching AnzahlMonate. The static Equals on int? treats two
	/// nulls as equal; for example, 3 and 3 match but 3 and null do not.
	/// </summary>
	public bool Equals(ZahlungsAbstand? other)
	=> other is not null
		&& base.Equals(other)
		&& Equals(AnzahlMonate, other.AnzahlMonate);

	/// <summary>
	/// Mixes the base hash with Code, Description and AnzahlMonate.
	/// </summary>
	public override int GetHashCode() => HashCode.Combine(base.GetHashCode(), Code, Description, AnzahlMonate);

	public override string GetId() => ZahlungsAbstandId;
}
