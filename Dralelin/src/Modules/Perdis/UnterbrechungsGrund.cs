/*
 * Master-data entity for an interruption reason that is built from a database record and also
 * handled by the data broadcaster. CreateEntity reads Id, MandantId and the description into a new
 * instance and ignores the instance it is called on. Equality and hashing cover all four stored
 * values, while HasEqualId compares only Id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Briraria;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;

namespace Dralelin.Modules.Perdis;

public sealed class UnterbrechungsGrund : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<UnterbrechungsGrund?>, ICloner<UnterbrechungsGrund>
{
    public string TableName => "PERDIS_Unterbrechungsgrund";

    public int Id { get; set; }

    public int MandantId { get; set; }

    public string? Beschreibung { get; set; }

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    public IStammdatenEntity CreateEntity(IDataRecord record)
    {
        // Beschreibung is filled from the Bezeichnung column, and SynchronizationsZeitpunkt stays
        // null.
        return new UnterbrechungsGrund
        {
            Id = (int)record.GetColumnValue("Unterbrechungsgrund_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            Beschreibung = (string)record.GetColumnValue("Bezeichnung"),
        };
    }

    public UnterbrechungsGrund DeepClone()
    {
        return new UnterbrechungsGrund
        {
            Id = Id,
            MandantId = MandantId,
            Beschreibung = Beschreibung,
            SynchronizationsZeitpunkt = SynchronizationsZeitpunkt,
        };
    }

    public bool Equals([NotNullWhen(true)] UnterbrechungsGrund? other)
    {
        return other != null && Id == other.Id && MandantId == other.MandantId && Beschreibung == other.Beschreibung && SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt;
    }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        // The argument must be an UnterbrechungsGrund or the cast throws InvalidCastException, and
        // MandantId is not compared.
        return Id == ((UnterbrechungsGrund)entity).Id;
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as UnterbrechungsGrund);
    }

    public override int GetHashCode()
    {
        // TableName is constant, so it adds the same input to every hash.
        return HashCode.Combine(TableName, Id, MandantId, Beschreibung, SynchronizationsZeitpunkt);
    }

    public static bool operator ==(UnterbrechungsGrund? left, UnterbrechungsGrund? right)
    {
        // The default comparer handles nulls: two nulls are equal, a single null is unequal, and
        // otherwise Equals(UnterbrechungsGrund) decides.
        return EqualityComparer<UnterbrechungsGrund>.Default.Equals(left, right);
    }

    public static bool operator !=(UnterbrechungsGrund? left, UnterbrechungsGrund? right)
    {
        return !(left == right);
    }
}
