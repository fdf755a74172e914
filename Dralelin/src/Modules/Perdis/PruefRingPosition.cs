/*
 * Describes one ring position whose identity is its PositionenListe text, compared ignoring case.
 * Id plays no part in equality, so "A1" and "a1" with different Ids are equal.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Perdis;

public sealed class PruefRingPosition : IEquatable<PruefRingPosition>
{
    public int Id { get; set; }

    public string PositionenListe { get; set; }

    public bool Equals(PruefRingPosition? other) => other != null && string.Equals(other.PositionenListe, PositionenListe, StringComparison.OrdinalIgnoreCase);

    public override bool Equals(object obj) => Equals(obj as PruefRingPosition);

    /// <summary>
    /// Hashes with the same case-insensitive comparer that Equals uses, so texts that differ only
    /// in case share a hash. A null text hashes as 0.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(PositionenListe == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(PositionenListe));

    public static bool operator ==(PruefRingPosition? left, PruefRingPosition? right) => EqualityComparer<PruefRingPosition>.Default.Equals(left, right);
    public static bool operator !=(PruefRingPosition? left, PruefRingPosition? right) => !(left == right);
}
