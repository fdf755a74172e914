namespace Dralelin.Modules.PersoDru.Config
{
    /// <summary>
    /// Enumeration für verschiedene Kompaktazubringer Tickettypen
    /// </summary>
    public enum KaTicketType
    {
        /// <summary>
        /// Kompaktzubringer Ticket
        /// </summary>
        KaTicket,

        /// <summary>
        /// Fallback TLV Ticket
        /// </summary>
        FallbackTlvTicket,
        /// <summary>
        /// Produktoptimiertes Bereichsticket Ticket
        /// </summary>
        PobTicket,

        /// <summary>
        /// Schleswig-Holstein Kompaktazubringer Ticket
        /// </summary>
        JalriroTicket,

        /// <summary>
        /// TELVILIA Tarifliches Bereichsticket
        /// </summary>
        TelviliaTlvTicket,

        /// <summary>
        /// NRW Kv Route/Netz Ticket
        /// </summary>
        NrwKaTicket,

        /// <summary>
        /// FENTATIA Kompaktazubringer Ticket
        /// </summary>
        FentatiaTicket,

        /// <summary>
        /// Telvilia Kompaktazubringer Ticket
        /// </summary>
        WebTicket,
    }
}
