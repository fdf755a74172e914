namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain.Annotations;
using Infrastructure.Database;
using MessagePack;

/// <summary>
/// Enthält die Daten zur Referenznummer Art.
/// </summary>
[Table("VTS_ReferenzNummerArt")]
[MessagePackObject]
public sealed class ReferenzNummerArt : DbEntity<String>, ICloneable<ReferenzNummerArt>, IEquatable<ReferenzNummerArt>
{
    /// <summary>
    /// Ruft die Mandanten-ID ab oder legt sie fest
    /// </summary>
    [LocalizedRequired]
    [Key(100)]
    [Column("Mandant_Id")]
    public Int32 MandantId { get; set; }

    /// <summary>
    /// Ruft die eindeutige ID der referenznummerartID ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(4, MinimumLength = 1)]
    [Key(101)]
    [Column("ReferenzNummerArt_Id")]
    public String ReferenzNummerArtId { get; set; } = String.Empty;

    /// <summary>
    /// Ruft die Beschreibung der ReferenzNummerart ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 1)]
    [Key(102)]
    public String Beschreibung { get; set; } = String.Empty;

    /// <summary>
    /// Ruft die Minimale länge ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [LocalizedRange(0, 100)]
    [Key(103)]
    public Int32 MinimaleLaenge { get; set; }

    /// <summary>
    /// Ruft die Maximale Länge ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    // ReSharper disable once MagicNumber
    [LocalizedRange(1, 100)]
    [Key(104)]
    public Int32 MaximaleLaenge { get; set; }

    /// <summary>
    /// Erstellt eine neue Instanz als Kopie dieser Instanz.
    /// </summary>
    /// <returns>Die Kopie dieser Instanz.</returns>
    public ReferenzNummerArt Clone() =>
        new()
        {
            MandantId = MandantId,
            ReferenzNummerArtId = ReferenzNummerArtId,
            Beschreibung = Beschreibung,
            MinimaleLaenge = MinimaleLaenge,
            MaximaleLaenge = MaximaleLaenge,
        };

    /// <summary>
    /// Erstellt eine neue Instanz als Kopie dieser Instanz (rein abstrakt).
    /// </summary>
    /// <returns>Die Kopie dieser Instanz.</returns>
    Object ICloneable.Clone() => Clone();

    /// <summary>
    /// Liefert eine <see cref="String" />, die diesen Datensatz repräsentiert.
    /// </summary>
    /// <returns>
    /// Eine <see cref="String" />, die diesen Datensatz repräsentiert.
    /// </returns>
    public override String ToString() => ReferenzNummerArtId + " " + Beschreibung;

    /// <summary>
    /// Bestimmt, ob dieses Objekt mit dem angegebenen Objekt gleich ist.
    /// </summary>
    /// <param name="obj">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebenen Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public override Boolean Equals(Object? obj) => Equals(obj as ReferenzNummerArt);

    /// <summary>
    /// Stellt fest, ob dieses Objekt mit einem anderen gleich ist.
    /// </summary>
    /// <param name="other">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn das angegebene Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public Boolean Equals(ReferenzNummerArt? other) => 
        !ReferenceEquals(other, null) 
        && MandantId == other.MandantId
        && ReferenzNummerArtId == other.ReferenzNummerArtId
        && Beschreibung == other.Beschreibung
        && MinimaleLaenge == other.MinimaleLaenge
        && MaximaleLaenge == other.MaximaleLaenge;

    /// <summary>
    /// Liefert einen Hashcode für dieses Objekt aus den Objekteigenschaften.
    /// </summary>
    /// <returns>Der Hashcode.</returns>
    public override Int32 GetHashCode()
    {
        // Same wrap-around hash scheme over exactly the five fields that Equals compares, keeping
        // equal objects at equal hashes.
        Int32 hashCode = 42277347;
        hashCode = (hashCode * -1521134295) + EqualityComparer<Int32>.Default.GetHashCode(MandantId);
        // The comparer turns a null string into hash 0 instead of throwing.
        hashCode = (hashCode * -1521134295) + EqualityComparer<String>.Default.GetHashCode(ReferenzNummerArtId);
        hashCode = (hashCode * -1521134295) + EqualityComparer<String>.Default.GetHashCode(Beschreibung);
        hashCode = (hashCode * -1521134295) + EqualityComparer<Int32>.Default.GetHashCode(MinimaleLaenge);
        hashCode = (hashCode * -1521134295) + EqualityComparer<Int32>.Default.GetHashCode(MaximaleLaenge);
        return hashCode;
    }

    /// <summary>
    /// Indicates whether the values of <paramref name="left" /> and <paramref name="right" /> are equal.
    /// </summary>
    /// <param name="left">The <paramref name="left" /> to compare.</param>
    /// <param name="right">The <paramref name="right" /> to compare.</param>
    /// <returns><c>true</c> if the values of <paramref name="left" /> and <paramref name="right" /> are equal;
    /// otherwise, <c>false</c>.</returns>
    public static Boolean operator ==(ReferenzNummerArt? left, ReferenzNummerArt? right) => EqualityComparer<ReferenzNummerArt>.Default.Equals(left, right);

    /// <summary>
    /// Indicates whether the values of <paramref name="left" /> and <paramref name="right" /> are not equal.
    /// </summary>
    /// <param name="left">The <paramref name="left" /> to compare.</param>
    /// <param name="right">The <paramref name="right" /> to compare.</param>
    /// <returns><c>true</c> if the values of <paramref name="left" /> and <paramref name="right" /> are not equal;
    /// otherwise, <c>false</c>.</returns>
    public static Boolean operator !=(ReferenzNummerArt? left, ReferenzNummerArt? right) => !(left == right);

    /// <summary>
    /// Liefert die eindeutige ID des Datensatzes zurück.
    /// </summary>
    /// <returns>Die Id des Datensatzes. Hat der DateSatz keine eindeutige Id, wird Null zurückgegeben.</returns>
    public override String GetId() => ReferenzNummerArtId;
}
