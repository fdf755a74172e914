/*
 * Pairs one product record with a product group record.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class ProduktDetails
    {
        public required Produkt Produkt { get; set; }
        public required ProduktGruppe ProduktGruppe { get; set; }
    }
}
