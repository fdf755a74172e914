namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Repräsentiert das Ändern eines ETicket-Status.
    /// </summary>
    public sealed class ETicketStatusAenderung
    {
        /// <summary>
        /// ETickedId.
        /// </summary>
        public BerechtigungId ETicketId { get; set; }
        
        /// <summary>
        /// Neuer ETicket-Status.
        /// </summary>
        public ETicketStatus Status { get; set; }
    }
}
