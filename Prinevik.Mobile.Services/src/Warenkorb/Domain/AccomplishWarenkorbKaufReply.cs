using Prinevik.Mobile.Services.Ticket;

namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Server reply after a cart purchase was completed.
/// </summary>
public sealed class AccomplishWarenkorbKaufReply
{
    /// <summary>
    /// Gibt die Warenkorb Kennung an
    /// </summary>
    public required string WarenkorbId { get; set; }

    /// <summary>
    /// Zeitpunkt des Verkaufs
    /// </summary>
    public DateTime? VerkaufsZeitPunkt { get; set; }

    /// <summary>
    /// Same payment id as returned by the prepare step.
    /// </summary>
    public required string PaymentId { get; set; }

    /// <summary>
    /// Null or empty if no tickets came back with the reply.
    /// </summary>
    public List<TicketResult>? Tickets { get; set; }
}
