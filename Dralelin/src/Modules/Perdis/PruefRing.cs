/*
 * Combines a StammPruefRing master record with its list of positions as one broadcast entity.
 * SynchronizationsZeitpunkt and MandantId live on the master record, so until PruefRingStammdata
 * is set they read as null or 0 and ignore writes. Equals compares tenant, positions regardless of
 * order, and the master record. HasEqualId looks only at the master record's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Modules.DatenBroadcaster;

namespace Dralelin.Modules.Perdis;

public class PruefRing : IDatenBroadcasterEntity, IEquatable<PruefRing>
{
    public StammPruefRing PruefRingStammdata { get; set; }

    /// <summary>
    /// Starts as an empty list. Equals and GetHashCode read its Count.
    /// </summary>
    public List<PruefRingPosition> PositionList { get; set; } = new List<PruefRingPosition>();

    public DateTime? SynchronizationsZeitpunkt
    {
        get => PruefRingStammdata?.SynchronizationsZeitpunkt;
        set
        {
            if (PruefRingStammdata != null)
            {
                PruefRingStammdata.SynchronizationsZeitpunkt = value;
            }
        }
    }

    public int MandantId
    {
        get => PruefRingStammdata?.MandantId ?? 0;
        set
        {
            if (PruefRingStammdata != null)
            {
                PruefRingStammdata.MandantId = value;
            }
        }
    }

    public bool Equals(PruefRing? other)
    {
        // Positions are matched with PruefRingPosition equality, which compares PositionenListe
        // ignoring case. The lists must have equal counts and every entry of other must be found
        // in this list, so order does not matter.
        if (other is not null && other.MandantId == MandantId && other.PositionList.Count == PositionList.Count &&
            other.PositionList.All(PositionList.Contains))
        {
            return other.PruefRingStammdata.Equals(PruefRingStammdata);
        }

        return false;
    }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        if (entity is PruefRing pruefRing)
        {
            // Two rings that both lack a master record count as the same id, because both sides
            // compare as null.
            return pruefRing.PruefRingStammdata?.Id == PruefRingStammdata?.Id;
        }

        return false;
    }

    public override bool Equals(object? obj) => Equals(obj as PruefRing);

    /// <summary>
    /// Uses only the position count, not the positions, so the hash stays stable whatever order
    /// Equals ignores.
    /// </summary>
    public override int GetHashCode()
    {
        var hashCode = new HashCode();
        hashCode.Add(PruefRingStammdata);
        hashCode.Add(PositionList?.Count);
        hashCode.Add(MandantId);
        return hashCode.ToHashCode();
    }

    public static bool operator ==(PruefRing? left, PruefRing? right) => EqualityComparer<PruefRing>.Default.Equals(left, right);
    public static bool operator !=(PruefRing? left, PruefRing? right) => !(left == right);
}
