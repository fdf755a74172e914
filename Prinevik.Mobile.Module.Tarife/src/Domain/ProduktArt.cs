/*
 * Couples a product type's numeric id with its display name.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class ProduktArt
    {
        public int Id { get; set; }
        public required string Bezeichnung { get; set; }
    }
}
