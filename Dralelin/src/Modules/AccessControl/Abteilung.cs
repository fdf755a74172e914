/*
 * Models a department of a client (MandantId) that serializes to XML under a renamed type and to
 * MessagePack with integer keys. Equality, hashing and both operators use one rule: Id,
 * Bezeichnung and Beschreibung must match. MandantId is left out, so records that differ only in
 * client compare equal.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Briraria;
using Briraria.Domain;
using Dralelin;
using MessagePack;

namespace Dralelin.Modules.AccessControl;

[XmlType(TypeName = "BenutzerVerwaltungAbteilung")]
[MessagePackObject]
public class Abteilung : DbEntity, IIdentifyable<int>, IEquatable<Abteilung>, ICloner<Abteilung>
{
    [Key(2)]
    public int Id { get; set; }

    [Key(3)]
    public int MandantId { get; set; }

    [Key(4)]
    public string Bezeichnung { get; set; }

    [Key(5)]
    public string Beschreibung { get; set; }

    /// <summary>
    /// Derived and never stored or serialized. Null parts concatenate as empty, so Bezeichnung "IT"
    /// with no Beschreibung gives "IT - ".
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public string FullName => Bezeichnung + " - " + Beschreibung;

    #region ICloner<Abteilung>

    /// <summary>
    /// The client id is copied, so a clone keeps its MandantId.
    /// </summary>
    public Abteilung DeepClone()
        => new Abteilung
        {
            Id           = Id,
            MandantId    = MandantId,
            Bezeichnung  = Bezeichnung,
            Beschreibung = Beschreibung,
        };

    #endregion

    #region IEquatable<Abteilung>

    public override bool Equals(object obj) => Equals(obj as Abteilung);

    public bool Equals(Abteilung other)
        => other != null
           && Id == other.Id
           && Bezeichnung == other.Bezeichnung
           && Beschreibung == other.Beschreibung;

    /// <summary>
    /// Hashes the same three fields that Equals compares, so equal objects get equal hashes. Null
    /// strings go through the default comparer and are never dereferenced.
    /// </summary>
    public override int GetHashCode()
    {
        int hashCode = -1343176989;

        hashCode = hashCode * -1521134295 + Id.GetHashCode();
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Bezeichnung);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Beschreibung);

        return hashCode;
    }

    /// <summary>
    /// Handles null on either side: two nulls are equal, one null is unequal, and otherwise
    /// Equals(Abteilung) decides.
    /// </summary>
    public static bool operator ==(Abteilung left, Abteilung right) => EqualityComparer<Abteilung>.Default.Equals(left, right);
    public static bool operator !=(Abteilung left, Abteilung right) => !(left == right);

    #endregion

    public override string ToString() => Bezeichnung + " - " + Beschreibung;
}
