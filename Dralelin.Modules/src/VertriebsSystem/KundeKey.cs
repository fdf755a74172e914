/*
 * Composite customer key made of customer number, mandant and booking circle, serialized with
 * MessagePack keys 0 to 2. Equals, GetHashCode and both operators all use the same three fields.
 * This lets the key serve as a value in hash-based collections.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
public sealed class KundeKey : IEquatable<KundeKey>
{
	[Key(0)]
	[Display(Name = "Kunden-Nr.")]
	public int KundenNummer { get; set; }

	[Key(1)]
	[Display(Name = "Mandat Id")]
	public int MandantId { get; set; }

	[Key(2)]
	[Display(Name = "Buchungskreis Id")]
	public int BuchungsKreisId { get; set; }

	public KundeKey()
	{
	}

	public KundeKey(int kundenNummer, int mandantId, int buchungsKreisId)
	{
		KundenNummer = kundenNummer;
		MandantId = mandantId;
		BuchungsKreisId = buchungsKreisId;
	}

	/// <summary>
	/// Only the customer number appears, so keys (7,1,1) and (7,2,2) print identically; the text
	/// cannot stand in for identity.
	/// </summary>
	public override string ToString()
	{
		return $"KundenNummer={KundenNummer}";
	}

	public string ToShortString()
	{
		return $"{KundenNummer}";
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as KundeKey);
	}
	/// <summary>
	/// Equality uses KundenNummer, MandantId and BuchungsKreisId. Keys (5,1,1) and
	/// (5,2,3) are not equal.
	/// </summary>
	public bool Equals(KundeKey? other)
	{
		return other != null
			&& KundenNummer == other.KundenNummer
			&& MandantId == other.MandantId
			&& BuchungsKreisId == other.BuchungsKreisId;
	}

	/// <summary>
	/// The properties are settable, so changing a key after storing it in a HashSet or dictionary
	/// leaves it under its old hash.
	/// </summary>
	public override int GetHashCode()
	{
		return HashCode.Combine(KundenNummer, MandantId, BuchungsKreisId);
	}

	public static bool operator ==(KundeKey? left, KundeKey? right)
	{
		// A null left side is handled here because calling left.Equals on null would throw; null
		// == null is true.
		if (left is null)
		{
			return right is null;
		}

		return left.Equals(right);
	}

	public static bool operator !=(KundeKey? left, KundeKey? right)
	{
		return !(left == right);
	}
}
