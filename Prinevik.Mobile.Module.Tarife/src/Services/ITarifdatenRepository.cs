/*
 * Defines queries for tariff data: the latest valid version, product groups with their types per
 * version, priced products by date and product type, products by date and price level, all areas,
 * and product details per version and price level.
 */
using Prinevik.Mobile.Module.Tarife.Domain;

namespace Prinevik.Mobile.Module.Tarife.Services;

public interface ITarifdatenRepository
{
    TarifVersion GetLatestValidVersion();

    IList<ProduktGruppe> GetProductGroupesAndTypesByVersionId(int versionId);

    IList<Produkt> GetProductsWithPrices(DateTime validFrom, int productTypeId);

    IList<Gebiet> GetAllGebiete();

    IList<ProduktDetails> GetAllProductsFromPreisstufe(int versionId, string preisstufe);

    IList<Produkt> GetProducts(DateTime validFrom, string preisStufe);
}
