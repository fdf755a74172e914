/*
 * Represents a qualification master-data row. CreateEntity builds one from a data record,
 * DeepClone copies it field by field, and the equality members define identity for broadcasting.
 * Equals looks only at Id, MandantId and Beschreibung. Changes to the flags, IsDeleted or
 * SynchronizationsZeitpunkt therefore do not make two instances unequal. HasEqualId also ignores
 * Beschreibung.
 */
using System;
using System.Collections.Generic;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;
using Briraria;

namespace Dralelin.Modules.Perdis;

public sealed class Qualifikation : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<Qualifikation>, ICloner<Qualifikation>
{
    #region IStammdatenEntity

    public string TableName => "PERDIS_Qualifikation";
    public int Id { get; set; }

    public int MandantId { get; set; }

    public string Beschreibung { get; set; }

    public bool DarstellungHervorgehoben { get; set; }

    public bool HasChatGruppe { get; set; }

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Each column value is cast to its property's type, so a value of another type makes the cast
    /// throw. SynchronizationsZeitpunkt is read as a non-null DateTime even though the property is
    /// nullable.
    /// </summary>
    public IStammdatenEntity CreateEntity(IDataRecord record) => new Qualifikation
    {
        Id = (int)record.GetColumnValue("Qualifikation_Id"),
        MandantId = (int)record.GetColumnValue("Mandant_Id"),
        Beschreibung = (string)record.GetColumnValue("Beschreibung"),
        DarstellungHervorgehoben = (bool)record.GetColumnValue("DarstellungHervorgehoben"),
        SynchronizationsZeitpunkt = (DateTime)record.GetColumnValue("SynchronizationsZeitpunkt"),
        HasChatGruppe = (bool)record.GetColumnValue("HasChatGruppe"),
        IsDeleted = (bool)record.GetColumnValue("IsDeleted"),
    };

    #endregion IStammdatenEntity

    #region ICloner

    /// <summary>
    /// Every property is copied. The Beschreibung string is shared, which is harmless because
    /// strings are immutable.
    /// </summary>
    public Qualifikation DeepClone() => new()
    {
        Id = Id,
        MandantId = MandantId,
        Beschreibung = Beschreibung,
        DarstellungHervorgehoben = DarstellungHervorgehoben,
        HasChatGruppe = HasChatGruppe,
        SynchronizationsZeitpunkt = SynchronizationsZeitpunkt,
        IsDeleted = IsDeleted,
    };
    #endregion ICloner

    #region IEquatable

    /// <summary>
    /// entity must be a Qualifikation. Any other type makes the cast throw InvalidCastException.
    /// </summary>
    public bool HasEqualId(IDatenBroadcasterEntity entity) => Id == ((Qualifikation)entity).Id
                                                              && MandantId == ((Qualifikation)entity).MandantId;

    public bool Equals(Qualifikation other) => other != null
                                               && Id == other.Id
                                               && string.Equals(Beschreibung, other.Beschreibung, StringComparison.Ordinal)
                                               && MandantId == other.MandantId;

    public override bool Equals(object obj) => Equals(obj as Qualifikation);

    /// <summary>
    /// Combines the same three fields that Equals compares. The default string hash agrees with the
    /// ordinal comparison used there.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Id, MandantId, Beschreibung);

    public static bool operator ==(Qualifikation qualifikation1, Qualifikation qualifikation2) =>
        EqualityComparer<Qualifikation>.Default.Equals(qualifikation1, qualifikation2);
    public static bool operator !=(Qualifikation qualifikation1, Qualifikation qualifikation2) =>
        !(qualifikation1 == qualifikation2);

    #endregion IEquatable

    /// <summary>
    /// For Beschreibung "Erste Hilfe" and Id 7 this returns "Erste Hilfe Id:7".
    /// </summary>
    public override string ToString() => $"{Beschreibung} Id:{Id}";
}
