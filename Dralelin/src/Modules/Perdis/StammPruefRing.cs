/*
 * Represents a ring master-data row that CreateEntity reads from a record. It has a validity
 * window, a color parsed from FarbeString and a width taken from the Thickness column. Equality
 * treats Id, Name, Bezeichnung and the two validity dates as the value, comparing text ignoring
 * case. HasEqualId matches on Id alone. FarbeString, Breite, MandantId and
 * SynchronizationsZeitpunkt are ignored by both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;

namespace Dralelin.Modules.Perdis;

public sealed class StammPruefRing : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<StammPruefRing>
{
    #region IStammdatenEntity

    public string TableName => "STA_PruefRing";

    public long Id { get; set; }

    public string Bezeichnung { get; set; }

    public string Name { get; set; }

    public DateTime GueltigVon { get; set; }

    public DateTime GueltigBis { get; set; }

    public string FarbeString { get; set; }

    public int Breite { get; set; }

    /// <summary>
    /// FarbeString is read as hex ARGB with an optional '#'. For example, "#FF00FF00" gives opaque
    /// green, and so does "#00FF00", as six digits or fewer are read as RGB with full alpha. A null
    /// or non-hex value makes int.Parse throw.
    /// </summary>
    public System.Drawing.Color Farbe => System.Drawing.Color.FromArgb(int.Parse(FarbeString?.Replace("#", string.Empty, StringComparison.Ordinal).PadLeft(6, '0').PadLeft(8, 'F'),
        NumberStyles.AllowHexSpecifier,
        CultureInfo.InvariantCulture));

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    /// <summary>
    /// Maps the Thickness column to Breite and reads SynchronizationsZeitpunkt as a non-null
    /// DateTime. MandantId is not among the columns read.
    /// </summary>
    public IStammdatenEntity CreateEntity(IDataRecord record)
    {
        return new StammPruefRing
        {
            Id = record.GetColumnValue<long>("PruefRing_Id"),
            Bezeichnung = record.GetColumnValue<string>("Bezeichnung"),
            FarbeString = record.GetColumnValue<string>("Farbe"),
            Breite = record.GetColumnValue<int>("Thickness"),
            GueltigBis = record.GetColumnValue<DateTime>("GueltigBis"),
            GueltigVon = record.GetColumnValue<DateTime>("GueltigVon"),
            Name = record.GetColumnValue<string>("Name"),
            SynchronizationsZeitpunkt = record.GetColumnValue<DateTime>("SynchronizationsZeitpunkt")
        };
    }

    #endregion IStammdatenEntity

    public bool Equals(StammPruefRing? other) => other != null
                                                 && other.Id == Id
                                                 && string.Equals(other.Name, Name, StringComparison.OrdinalIgnoreCase)
                                                 && other.GueltigBis == GueltigBis
                                                 && other.GueltigVon == GueltigVon
                                                 && string.Equals(other.Bezeichnung, Bezeichnung, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Every instance starts at 100, including those built by CreateEntity. PruefRing's MandantId
    /// reads and writes this value.
    /// </summary>
    public int MandantId { get; set; } = 100;

    /// <summary>
    /// Only another StammPruefRing can match. Any other type, or null, gives false.
    /// </summary>
    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        if (entity is StammPruefRing stammPruefRing)
        {
            return stammPruefRing.Id == Id;
        }

        return false;
    }

    public override bool Equals(object? obj) => Equals(obj as StammPruefRing);

    /// <summary>
    /// TableName is a constant, so it shifts every hash equally. The text fields use the
    /// case-insensitive comparer so that "Ring" and "RING" hash alike, as Equals requires.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(TableName, Id, Bezeichnung == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Bezeichnung), Name == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Name), GueltigVon, GueltigBis);

    public static bool operator ==(StammPruefRing left, StammPruefRing right) => EqualityComparer<StammPruefRing>.Default.Equals(left, right);
    public static bool operator !=(StammPruefRing left, StammPruefRing right) => !(left == right);
}
