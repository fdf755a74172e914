/*
 * Holds the minimal data of a performed activity: its id, DienstKey, account, start and end. With
 * MessagePackObject(true), properties are serialized by name. Equality and hashing both use all
 * five fields.
 */
using Dralelin.Modules.WL.Dienstplan;
using MessagePack;

namespace Dralelin.WL.Taetigkeiten;
/// <summary>
/// Repäsentiert die Mindestinformationen einer Taetigkeit.
/// </summary>
[MessagePackObject(true)]
public sealed class DurchgefuehrteTaetigkeitOverview : IEquatable<DurchgefuehrteTaetigkeitOverview>
{
	public Guid DurchgefuehrteTaetigkeitId { get; set; }

	public DienstKey? DienstKey { get; set; }

	public required int AccountId { get; set; }

	public required DateTime StartZeit { get; set; }

    public DateTime? EndeZeit { get; set; }

	public bool Equals(DurchgefuehrteTaetigkeitOverview? other)
	{
		// Every field is compared by value, and two null EndeZeit values count as equal.
		return other != null
				&& DurchgefuehrteTaetigkeitId == other.DurchgefuehrteTaetigkeitId
				&& DienstKey == other.DienstKey
				&& AccountId == other.AccountId
				&& StartZeit == other.StartZeit
				&& (EndeZeit == other.EndeZeit);
	}

	public override bool Equals(object? obj)
	{
		// A null or a different type fails the pattern match and yields false.
		return obj is DurchgefuehrteTaetigkeitOverview overview && Equals(overview);
	}

	public override int GetHashCode()
	{
		return HashCode.Combine(DurchgefuehrteTaetigkeitId, DienstKey, AccountId, StartZeit, EndeZeit);
	}
}
