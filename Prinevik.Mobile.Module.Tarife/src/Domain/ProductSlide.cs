/*
 * Pairs up to two products, and either slot may be left null.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class ProductSlide
    {
        public Produkt? FirstProduct { get; set; }
        public Produkt? SecondProduct { get; set; }
    }
}
