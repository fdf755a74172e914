/*
 * Holds optional from and to dates for filtering ticket searches.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.Ticket;

public sealed class AirportTicketSearchContext
{
    public DateTime? FilterDatumVon { get; set; }

    public DateTime? FilterDatumBis { get; set; }
}
