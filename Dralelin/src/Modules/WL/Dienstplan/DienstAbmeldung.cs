/*
 * Records the sign-off of a duty: its duty key, an optional sign-off time and an optional location
 * tag id, serialized by MessagePack under member names. DeepClone, Equals and GetHashCode cover
 * the same three members, so a clone compares equal to its source.
 */
using System;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.WL.Dienstplan;

[MessagePackObject(true)]
public sealed class DienstAbmeldung : ICloner<DienstAbmeldung>, IEquatable<DienstAbmeldung?>
{
    /// <summary>
    /// Object initializers must still set DienstKey and AbmeldeZeitpunkt because both are required,
    /// though AbmeldeZeitpunkt may be set to null explicitly.
    /// </summary>
    public DienstAbmeldung()
    {
    }

    public required DienstKey DienstKey { get; set; }
    public required DateTime? AbmeldeZeitpunkt { get; set; }
    
    public string? AbmeledeStandortTagId { get; set; }

    public DienstAbmeldung DeepClone()
    {
        return new DienstAbmeldung()
        {
            DienstKey = this.DienstKey.DeepClone(),
            AbmeldeZeitpunkt = AbmeldeZeitpunkt,
            AbmeledeStandortTagId = AbmeledeStandortTagId
        };
    }

    /// <inheritdoc/>
    public bool Equals(DienstAbmeldung? other)
    {
        return other != null &&
               DienstKey.Equals(other.DienstKey) &&
               AbmeldeZeitpunkt == other.AbmeldeZeitpunkt &&
               AbmeledeStandortTagId == other.AbmeledeStandortTagId;
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        return Equals(obj as DienstAbmeldung);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        return HashCode.Combine(DienstKey, AbmeldeZeitpunkt, AbmeledeStandortTagId);
    }
}
