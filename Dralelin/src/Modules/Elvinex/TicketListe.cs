using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Modell für Liste der E-Ticktes (Antwortmodell vom ELVINEXServer-Endpunkt).
    /// </summary>
    public sealed class TicketListe
    {
        /// <summary>
        /// Gets or sets Tickets.
        /// </summary>
        [JsonProperty("eTickets")]
        public List<ETicket> Tickets { get; set; }
    }
}
