/*
 * Carries a tariff version id together with a tariff type id.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class TarifVersion
    {
        public int VersionId { get; set; }
        public int Tarifart_Id { get; set; }
    }
}
