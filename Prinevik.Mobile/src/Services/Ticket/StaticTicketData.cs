namespace Prinevik.Mobile.Services.Ticket;

/// <summary>
/// Barcode data of a ticket.
/// </summary>
public sealed class StaticTicketData
{
    /// <summary>
    /// Der original Inhalt des TicketCodes 
    /// </summary>
    public required byte[] BarcodeContent { get; set; }
    
    /// <summary>
    /// Der BarcodeCode, fertig in PNG und Base64 encodiert.
    /// Wird bei der Ticketausgabe verwendet
    /// </summary>
    public byte[]? BarcodeImagePngBase64 { get; set; }
}
