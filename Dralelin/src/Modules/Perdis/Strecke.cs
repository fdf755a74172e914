/*
 * Describes a route by its start and end place names and its start and end stops, with a deep copy
 * and value equality. Equals compares both names ordinally and both stops through Haltestelle's ==
 * operator.
 */
using System;
using System.Collections.Generic;
using Briraria;

namespace Dralelin.Modules.Perdis;

public sealed class Strecke : IEquatable<Strecke>, ICloner<Strecke>
{
    public string StartOrt { get; set; }

    public string EndeOrt { get; set; }

    public Haltestelle StartHaltestelle { get; set; }

    public Haltestelle EndeHaltestelle { get; set; }

    #region ICloner

    /// <summary>
    /// The place names are shared strings. Each stop is copied through its own DeepClone, and a
    /// null stop stays null.
    /// </summary>
    public Strecke DeepClone() => new Strecke
    {
        StartOrt = StartOrt,
        EndeOrt = EndeOrt,
        StartHaltestelle = StartHaltestelle?.DeepClone(),
        EndeHaltestelle = EndeHaltestelle?.DeepClone()
    };

    #endregion ICloner

    #region IEquatable

    public bool Equals(Strecke other) => other != null
                                         && string.Equals(StartOrt, other.StartOrt, StringComparison.Ordinal)
                                         && string.Equals(EndeOrt, other.EndeOrt, StringComparison.Ordinal)
                                         && StartHaltestelle == other.StartHaltestelle
                                         && EndeHaltestelle == other.EndeHaltestelle;

    public override bool Equals(object obj) => Equals(obj as Strecke);

    /// <summary>
    /// Hashes only the two place names. Routes that Equals accepts always share those names, so
    /// they share a hash. Routes that differ only in their stops collide.
    /// </summary>
    public override int GetHashCode()
    {
        // Overflow wraps around instead of throwing.
        unchecked
        {
            int hashCode = -816779182;
            hashCode *= -1521134295;
            hashCode += StartOrt?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hashCode *= -1521134295;
            hashCode += EndeOrt?.GetHashCode(StringComparison.Ordinal) ?? 0;

            return hashCode;
        }
    }

    public static bool operator ==(Strecke strecke1, Strecke strecke2) =>
        EqualityComparer<Strecke>.Default.Equals(strecke1, strecke2);
    public static bool operator !=(Strecke strecke1, Strecke strecke2) =>
        !(strecke1 == strecke2);

    #endregion IEquatable
}
