/*
 * Represents one purchased ticket as a receipt entry. The cart id and ticket type are required.
 * The price is a double. The route ends and price level may be null.
 */
namespace Prinevik.Mobile.Services.Receipt.Domain;

public sealed class Purchase
{
    public required string CartId { get; set; }

    public required string TicketTyp { get; set; }

    public double Preis { get; set; }

    public string? Preisstufe { get; set; }

    public DateTime Kaufdatum { get; set; }

    public DateTime GueltigkeitsdatumAb { get; set; }

    public DateTime GueltigkeitsdatumBis { get; set; }

    public string? VerbindungStart { get; set; }

    public string? VerbindungZiel { get; set; }

    public ReceiptStatus ReceiptStatus { get; set; }
}
