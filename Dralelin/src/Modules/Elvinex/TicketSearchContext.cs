namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Ticket-Suchmodell.
    /// </summary>
    public sealed class TicketSearchContext
    {
        /// <summary>
        /// Institution.
        /// </summary>
        public string Institution { get; set; }

        /// <summary>
        /// ETicket-ID.
        /// </summary>
        public BerechtigungId BerechtigungId { get; set; }

        /// <summary>
        /// Gets or sets ProduktId.
        /// </summary>
        public ProduktId ProduktId { get; set; }

        /// <summary>
        /// Gets or sets CardId.
        /// </summary>
        public string CardId { get; set; }
    }
}
