using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Perdis;

public class Anfahrtszeit : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<Anfahrtszeit>, Briraria.ICloner<Anfahrtszeit> {
    public int Id { get; set; }

    public int MandantId { get; set; }

    public string Beschreibung { get; set; }

    public int WegzeitInMinuten { get; set; }

    public bool Standard { get; set; }

    public string TableName => "PERDIS_Anfahrtszeit";

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    /// <summary>
    /// Essentielle Eigenschaften, die für den <see cref="IDatenBroadcaster"/> relevant sind.
    /// </summary>
    public bool IsDeleted { get; set; }

    public IStammdatenEntity CreateEntity(Dralelin.Infrastructure.DataObjects.IDataRecord record) {
        // The ID comes from the column "Anfahrtszeit_Auftrag_Id", and every column must be
        // non-null for the casts.
        return new Anfahrtszeit {
            Id = (int)record.GetColumnValue("Anfahrtszeit_Auftrag_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            Beschreibung = (string)record.GetColumnValue("Beschreibung"),
            WegzeitInMinuten = (int)record.GetColumnValue("WegzeitInMinuten"),
            Standard = (bool)record.GetColumnValue("Standard"),
            IsDeleted = (bool)record.GetColumnValue("IsDeleted")
        };
    }

    public Anfahrtszeit DeepClone() {
        // SynchronizationsZeitpunkt is not copied, so a clone always has it null.
        return new Anfahrtszeit {
            Id = Id,
            MandantId = MandantId,
            Beschreibung = Beschreibung,
            WegzeitInMinuten = WegzeitInMinuten,
            Standard = Standard,
            IsDeleted = IsDeleted
        };
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns><see langword="true"/> if the current object is equal to the <paramref name="other"/> parameter; otherwise, <see langword="false"/>.</returns>
    public bool Equals(Anfahrtszeit? other) {
        // SynchronizationsZeitpunkt is not compared, so two records that differ only in sync time
        // are equal.
        return other != null &&
               Id == other.Id &&
               MandantId == other.MandantId &&
               Beschreibung == other.Beschreibung &&
               WegzeitInMinuten == other.WegzeitInMinuten &&
               Standard == other.Standard &&
               IsDeleted == other.IsDeleted;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns><see langword="true"/> if the specified object  is equal to the current object otherwise, <see langword="false"/>.</returns>
    public override bool Equals(object? obj) {
        return Equals(obj as Anfahrtszeit);
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode() {
        // Must combine the same fields as Equals so that equal objects hash alike.
        return HashCode.Combine(Id, MandantId, Beschreibung, WegzeitInMinuten, Standard, IsDeleted);
    }

    /// <summary>
    /// Indicates whether two objects are equal.
    /// </summary>
    /// <param name="left">Object to compare.</param>
    /// <param name="right">Object to compare.</param>
    /// <returns><see langword="true"/> if both objects are equal otherwise, <see langword="false"/>.</returns>
    public static bool operator ==(Anfahrtszeit? left, Anfahrtszeit? right) {
        // Goes through the comparer so null on either side is handled without calling Equals on
        // null.
        return EqualityComparer<Anfahrtszeit>.Default.Equals(left, right);
    }

    /// <summary>
    /// Indicates whether two objects are different.
    /// </summary>
    /// <param name="left">Object to check.</param>
    /// <param name="right">Object to check.</param>
    /// <returns><see langword="true"/> if both objects are different otherwise, <see langword="false"/>.</returns>
    public static bool operator !=(Anfahrtszeit? left, Anfahrtszeit? right) {
        return !(left == right);
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString() {
        return $"{WegzeitInMinuten} min.";
    }

    /// <summary>
    /// Identity is Id and MandantId only; the cast throws for another entity type.
    /// </summary>
    public bool HasEqualId(IDatenBroadcasterEntity entity) => Id == ((Anfahrtszeit)entity).Id && MandantId == ((Anfahrtszeit)entity).MandantId;
}
