/*
 * Represents a start time with an optional end, compared by value. Equals, == and the hash all use
 * both fields, and DeepClone copies them into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Briraria;

namespace Dralelin.Modules.Perdis
{
    public sealed class Dauer : IEquatable<Dauer>, ICloner<Dauer>
    {
        public DateTime StartZeit { get; set; }
        public DateTime? EndeZeit { get; set; }

        public Dauer DeepClone()
        {
            return new Dauer { StartZeit = StartZeit, EndeZeit = EndeZeit };
        }

        public bool Equals(Dauer? other)
        {
            // A null EndeZeit equals only another null EndeZeit.
            return other is not null && StartZeit == other.StartZeit && EndeZeit == other.EndeZeit;
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as Dauer);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(StartZeit, EndeZeit);
        }

        public static bool operator ==(Dauer? dauer1, Dauer? dauer2)
        {
            // Two nulls are equal and a single null is not. Otherwise the call falls through to
            // Equals(Dauer).
            return EqualityComparer<Dauer>.Default.Equals(dauer1, dauer2);
        }

        public static bool operator !=(Dauer? dauer1, Dauer? dauer2)
        {
            return !(dauer1 == dauer2);
        }
    }
}
