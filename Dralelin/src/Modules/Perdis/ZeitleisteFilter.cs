/*
 * Describes a timeline filter by selected qualifications and service types, with active and button
 * states, for exchange through the data broadcaster.
 */
using System;
using Dralelin.Modules.DatenBroadcaster;
using MessagePack;

namespace Dralelin.Modules.Perdis;

[Union(0, typeof(ZeitleisteFilter))]
public sealed class ZeitleisteFilter : IDatenBroadcasterEntity
{
    public int Id { get; set; }

    public int MandantId { get; set; }

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    public int[] QualifikationAuswahl { get; set; }

    public int[] DienstartAuswahl { get; set; }

    public bool Active { get; set; }

    public bool TasteAktiviert { get; set; } = true;

    /// <summary>
    /// Red while the filter is active, light green otherwise.
    /// </summary>
    public string Color => Active ? "Red" : "Lightgreen";

    public string DisplayName { get; set; }

    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        // Matches by Id and MandantId, and the argument must be a ZeitleisteFilter.
        return Id == ((ZeitleisteFilter)entity).Id && MandantId == ((ZeitleisteFilter)entity).MandantId;
    }

    public bool HasFilterItems()
    {
        // Both arrays must be non-null. The result is true when at least one array holds an entry,
        // and DienstartAuswahl is not read when QualifikationAuswahl is non-empty.
        return QualifikationAuswahl.Length > 0 ||
               DienstartAuswahl.Length > 0;
    }
}
