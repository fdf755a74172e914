using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Mde;

/// <summary>
/// Schicht eines Mobilen Terminals
/// </summary>
public sealed class MtSchicht() : IEquatable<MtSchicht>
{
    /// <summary>
    /// Seriennummer
    /// </summary>
    public string MtSerialNumber { get; set; }

    /// <summary>
    /// Startdatum der Schicht
    /// </summary>
    public DateTime? StartDatum { get; set; }

    /// <summary>
    /// Endedatum der Schicht
    /// </summary>
    public DateTime? EndeDatum { get; set; }

    /// <summary>
    /// Datum der letzen Meldung von dieser Schicht
    /// </summary>
    public DateTime? LetzeMeldungDatum { get; set; }

    /// <summary>
    /// Benutzername, der von der Schicht angemeldet wurde
    /// </summary>
    public string UserName { get; set; }

    #region IEquatable

    /// <summary>
    /// Delegates to the typed overload, so any object that is not an MtSchicht, and null, compares
    /// unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
        return Equals(obj as MtSchicht);
    }

    public bool Equals(MtSchicht other)
    {
        if (other == null)
        {
            return false;
        }

        // LetzeMeldungDatum is left out on purpose: two reports of the same shift with different
        // last-message times count as equal. Strings compare ordinally, so case differences make
        // shifts unequal.
        return string.Equals(MtSerialNumber, other.MtSerialNumber, StringComparison.Ordinal) &&
            StartDatum == other.StartDatum &&
            EndeDatum == other.EndeDatum &&
            string.Equals(UserName, other.UserName, StringComparison.Ordinal);
    }

    public override int GetHashCode()
    {
        // Uses the same four fields as Equals and never LetzeMeldungDatum, so equal shifts keep
        // equal hash codes.
        return HashCode.Combine(MtSerialNumber, StartDatum, EndeDatum, UserName);
    }

    public static bool operator ==(MtSchicht schicht1, MtSchicht schicht2)
    {
        // The default comparer handles null on either side, so two null shifts are equal and null
        // against a shift is not, without recursing into this operator.
        return EqualityComparer<MtSchicht>.Default.Equals(schicht1, schicht2);
    }

    public static bool operator !=(MtSchicht schicht1, MtSchicht schicht2)
    {
        return !(schicht1 == schicht2);
    }

    #endregion
}
