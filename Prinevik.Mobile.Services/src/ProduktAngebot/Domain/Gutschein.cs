/*
 * Pairs a voucher code, which is required, with an offer id.
 */
namespace Prinevik.Mobile.Services.ProduktAngebot.Domain;

public sealed class Gutschein
{
    public required string Code { get; set; }

    public int AngebotId { get; set; }
}
