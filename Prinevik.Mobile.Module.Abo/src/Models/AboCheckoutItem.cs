/*
 * Holds one subscription checkout line: the customer, product name, tariff and product ids, and
 * gross price and VAT in cents. The required members must be set when creating an instance, and
 * the others default to zero.
 */
using Prinevik.Mobile.Module.Tarife.Domain;

namespace Prinevik.Mobile.Module.Abo.Models;

public sealed class AboCheckoutItem
{
    public required WarenkorbPerson AboKunde { get; set; }
    public required string ProduktBezeichnung { get; set; }
    public int TarifVersionId { get; set; }
    public int TarifTyp { get; set; }
    public int ProduktId { get; set; }
    public uint AboProduktAngebotId { get; set; }
    public required int PreisInCent { get; set; }
    public int PreisMwstInCent { get; set; }
    public int PreisMwstId { get; set; }
}
