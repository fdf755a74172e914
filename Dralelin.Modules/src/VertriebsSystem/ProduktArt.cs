namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.Collections.Generic;
using Briraria;
using MessagePack;

/// <summary>
/// Enthält die Informationen über die Art des Tarifprodukts
/// </summary>
[MessagePackObject]
public sealed class ProduktArt : CodeLongTextDbEntity<Int32>, IEquatable<ProduktArt>, ICloner<ProduktArt>
{
    /// <summary>
    /// Ruft den Kode Ab ab oder legt ihn fest.
    /// </summary>
    [Key(200)]
    public Byte KodeAb { get; set; }

    /// <summary>
    /// Ruft den Kode bis ab oder legt ihn fest.
    /// </summary>
    [Key(201)]
    public Byte KodeBis { get; set; }

    /// <summary>
    /// ProduktArt holds only value fields and strings, so copying the fields gives a fully
    /// independent instance.
    /// </summary>
    public ProduktArt DeepClone() =>
        new()
        {
            Code = Code,
            Description = Description,
            KodeAb = KodeAb,
            KodeBis = KodeBis,
        };

    /// <summary>
    /// Bestimmt, ob dieses Objekt mit dem angegebenen Objekt gleich ist.
    /// </summary>
    /// <param name="obj">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebenen Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public override Boolean Equals(Object? obj) =>
        Equals(obj as ProduktArt);

    /// <summary>
    /// Stellt fest, ob dieses Produkt mit einem anderen gleich ist.
    /// </summary>
    /// <param name="other">Das mit diesem Produkt zu vergleichende Produkt.</param>
    /// <returns>
    /// <c>true</c>, Wenn das angegebene Produkt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public Boolean Equals(ProduktArt? other) =>
        other != null
        && Code == other.Code
        && Description == other.Description
        && KodeAb == other.KodeAb
        && KodeBis == other.KodeBis;

    /// <summary>
    /// Erstellt den Hashcode für die Produktdetails.
    /// </summary>
    /// <returns><see cref="Int32"/>-Wert für die Produktdetails.</returns>
    public override Int32 GetHashCode() => HashCode.Combine(base.GetHashCode(), Code, Description, KodeAb, KodeBis);

    /// <summary>
    /// Gibt an, ob zwei angegebene Produkte gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Produkt oder null.</param>
    /// <param name="right">Das zweite zu vergleichende Produkt oder null.</param>
    /// <returns>
    /// <c>true</c> wenn die Produkte gleich sind.
    /// </returns>
    public static Boolean operator ==(ProduktArt? left, ProduktArt? right) =>
        EqualityComparer<ProduktArt>.Default.Equals(left, right);
    
    /// <summary>
    /// Gibt an, ob zwei angegebene Produkte nicht gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Produkt oder null.</param>
    /// <param name="right">Das zweite zu vergleichende Produkt oder null.</param>
    /// <returns><c>true</c> wenn die Produkte nicht gleich sind.
    /// </returns>
    public static Boolean operator !=(ProduktArt? left, ProduktArt? right) => !(left == right);
}
