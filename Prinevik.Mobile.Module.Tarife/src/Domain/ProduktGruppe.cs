/*
 * Describes a product group by id and name, together with the list of product types it holds.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class ProduktGruppe
    {
        public int Id { get; set; }
        public required string Bezeichnung { get; set; }
        public required IList<ProduktArt> ProduktArten { get; set; }
    }
}
