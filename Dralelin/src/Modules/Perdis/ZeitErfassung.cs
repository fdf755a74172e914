/*
 * Bundles one employee with services and completed orders, and gives the bundle deep copies and
 * value equality.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Briraria;
using Briraria.Collections;

namespace Dralelin.Modules.Perdis;

public sealed partial class ZeitErfassung : IEquatable<ZeitErfassung?>, ICloner<ZeitErfassung>
{
    public Mitarbeiter? Mitarbeiter { get; set; }

    public Dienst[]? Dienste { get; set; }

    public DurchgefuehrterAuftrag[]? DurchgefuehrterAuftraege { get; set; }

    public ZeitErfassung DeepClone()
    {
        // Null arrays stay null and null elements stay null, while every other element is copied
        // with its own DeepClone.
        return new()
        {
            Mitarbeiter = Mitarbeiter?.DeepClone(),
            Dienste = Dienste?.Select(dienst => dienst?.DeepClone()).ToArray()!,
            DurchgefuehrterAuftraege = DurchgefuehrterAuftraege?.Select(auftrag => auftrag?.DeepClone()).ToArray()!
        };
    }

    public override bool Equals(object? obj)
    {
        return obj is ZeitErfassung zeitErfassung && Equals(zeitErfassung);
    }

    /// <summary>
    /// Same employee and the same services and completed orders in the same order.
    /// </summary>
    public bool Equals(ZeitErfassung? other)
    {
        // The static object.Equals treats two null employees as equal and otherwise calls
        // Mitarbeiter's Equals.
        return other is not null
               && Equals(Mitarbeiter, other.Mitarbeiter)
               && CollectionsHelper.ContentEqual(Dienste, other.Dienste)
               && CollectionsHelper.ContentEqual(DurchgefuehrterAuftraege, other.DurchgefuehrterAuftraege);
    }

    public override int GetHashCode()
    {
        HashCode hashcode = new();
        hashcode.Add(Mitarbeiter);

        // Elements are added in array order. A null array adds nothing, so null and empty arrays
        // hash the same.
        Dienste?.ForEach(dienste => hashcode.Add(dienste));

        DurchgefuehrterAuftraege?.ForEach(auftrag => hashcode.Add(auftrag));

        return hashcode.ToHashCode();
    }

    public static bool operator ==(ZeitErfassung? left, ZeitErfassung? right)
    {
        return EqualityComparer<ZeitErfassung>.Default.Equals(left, right);
    }

    public static bool operator !=(ZeitErfassung? left, ZeitErfassung? right)
    {
        return !(left == right);
    }
}
