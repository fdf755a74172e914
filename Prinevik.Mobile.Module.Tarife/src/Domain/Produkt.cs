/*
 * A flat product record that carries its group, type, price level, price and VAT data by id and
 * name, plus validity, tariff version and tariff type ids.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class Produkt
    {
        public int Id { get; set; }

        public required string Bezeichnung { get; set; }

        public int ProduktGruppeId { get; set; }

        public required string ProduktGruppeBezeichnung { get; set; }

        public int ProduktArtId { get; set; }

        public required string ProduktArtBezeichnung { get; set; }

        public required string Preisstufe { get; set; }

        /// <summary>
        /// The price is whole cents in an int, so 250 stands for 2.50.
        /// </summary>
        public int PreisInCent { get; set; }

        public int MwstId { get; set; }

        public int MwstProzent { get; set; }

        public int BezeichnungVertriebKey { get; set; }

        /// <summary>
        /// Validity is counted in minutes, so a value of 60 covers one hour.
        /// </summary>
        public int GueltigkeitsDauerMinuten { get; set; }

        public string? MitnahmeRegeln { get; set; }

        public int VersionId { get; set; }

        public int TarifartId { get; set; }

        public bool IsAbo { get; set; }
    }
}
