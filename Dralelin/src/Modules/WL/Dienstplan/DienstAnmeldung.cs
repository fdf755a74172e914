namespace Dralelin.Modules.WL.Dienstplan;

using Briraria;
using MessagePack;

/// <summary>
/// EntityClass für TransferObjects für DienstAnmeldungen.
/// </summary>
[MessagePackObject(true)]
public sealed class DienstAnmeldung : ICloner<DienstAnmeldung>, IEquatable<DienstAnmeldung?>
{
	/// <summary>
	/// Dienst, auf welchem die Anmeldung stattfand.
	/// </summary>
	public required DienstKey DienstKey { get; set; }

	/// <summary>
	/// Zeitpunkt, zu welchem sich für den Dienst angemeldet wurde.
	/// </summary>
	public required DateTime AnmeldeZeitpunkt { get; set; }

	/// <summary>
	/// Identifier des Tages-Standorts, an dem die Anmeldung ausgeführt wurde.
	/// </summary>
	public string? AnmeledeStandortTagId { get; set; }

	/// <summary>
	/// Clones the key so the copy does not share a mutable DienstKey with the original.
	/// </summary>
	public DienstAnmeldung DeepClone()
	{
		return new()
		{
			DienstKey = this.DienstKey.DeepClone(),
			AnmeldeZeitpunkt = this.AnmeldeZeitpunkt,
			AnmeledeStandortTagId = this.AnmeledeStandortTagId
		};
	}

	/// <inheritdoc/>
	public bool Equals(DienstAnmeldung? other)
	{
		return other != null &&
			  this.DienstKey.Equals(other.DienstKey) &&
			  this.AnmeldeZeitpunkt == other.AnmeldeZeitpunkt &&
			  this.AnmeledeStandortTagId == other.AnmeledeStandortTagId;
	}

	/// <inheritdoc/>
	public override bool Equals(object? obj)
	{
		return this.Equals(obj as DienstAnmeldung);
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		return HashCode.Combine(this.DienstKey, this.AnmeldeZeitpunkt, this.AnmeledeStandortTagId);
	}
}
