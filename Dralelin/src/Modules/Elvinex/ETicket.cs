using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Repräsentiert ein E-Ticket, welches vom ELVINEXServer über API-Endpunkt zurückgegeben wird.
    /// </summary>
    public sealed class ETicket : ETicketRequest
    {
        /// <summary>
        /// ETicket-/Berechtigung-ID. Als string zurückgegeben.
        /// </summary>
        [JsonProperty("eTicketId")]
        public string BerechtigungIdString
        {
            // Serialisation goes through this string because the typed BerechtigungId is
            // JsonIgnore. A null id serialises as null.
            get => BerechtigungId?.ToString();
            // Parses eagerly during deserialisation. A malformed or null eTicketId makes
            // deserialisation of the whole ticket fail.
            set => BerechtigungId = new BerechtigungId(value);
        }
        
        /// <summary>
        /// Status des ETickets.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ETicketStatus Status { get; set; }
        
        /// <summary>
        /// Verschlüsselte Berechtigungsdaten.
        /// </summary>
        [JsonProperty("eTicketData")]
        public string ETicketData { get; set; }
        
        /// <summary>
        /// ETicket-/Berechtigung-ID.
        /// </summary>
        [JsonIgnore]
        public BerechtigungId BerechtigungId { get; set; }
    }
}
