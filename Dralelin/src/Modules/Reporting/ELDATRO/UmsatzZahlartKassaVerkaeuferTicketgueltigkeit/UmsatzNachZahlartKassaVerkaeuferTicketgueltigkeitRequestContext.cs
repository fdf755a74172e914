using System;
using Dralelin.Modules.Reporting.CYRIVO;

namespace Dralelin.Modules.Reporting.ELDATRO.UmsatzZahlartKassaVerkaeuferTicketgueltigkeit;

public sealed class UmsatzNachZahlartKassaVerkaeuferTicketgueltigkeitRequestContext
{
    public DateTime UmsatzTicketgueltigkeitZeitraumStart { get; set; }
    public DateTime UmsatzTicketgueltigkeitZeitraumEnde { get; set; }
    /// <summary>
    /// Each range has start and end of the same type. Their meaning comes from the CYRIVO types.
    /// </summary>
    public Kassa UmsatzKassaStart { get; set; }
    public Kassa UmsatzKassaEnde { get; set; }
    public Verkaeufer UmsatzVerkaeuferStart { get; set; }
    public Verkaeufer UmsatzVerkaeuferEnde { get; set; }
    public Sortierung UmsatzSortKassaStart { get; set; }
    public Sortierung UmsatzSortKassaEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
