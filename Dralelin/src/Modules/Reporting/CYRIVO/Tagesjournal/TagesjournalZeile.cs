/*
 * One sale row: product, price and amount fields, decimal columns for BZ, ER, FG, GS, KA, KM and
 * RE, change and Kassastand, and the same eight Summe columns as TagesjournalSummen. All values
 * are set from outside. Group is the only fixed member and ToString the only method.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesjournal;

public sealed class TagesjournalZeile
{
    /// <summary>
    /// Fixed at 1 for every row, so grouping on it puts all rows in one group.
    /// </summary>
    public int Group => 1;

    public string Belegnummer { get; set; }

    public string BelegnummerSortierung { get; set; }

    public string Ticketnummer { get; set; }

    public int TxNum { get; set; }

    public DateTime VerkaufsDatum { get; set; }

    public string ProduktBezeichnung { get; set; }

    public string TeilproduktBezeichnung { get; set; }

    public int ProduktAnzahl { get; set; }

    public int Anzahl { get; set; }

    public decimal ProduktPreisInCent { get; set; }

    public decimal ProduktPreisInCHFinEUR { get; set; }

    public decimal BetragInCent { get; set; }

    public decimal BetragCHFinEUR { get; set; }

    public string IsBundleHauptProdukt { get; set; }

    public string Kombiticket { get; set; }

    public string Personenart { get; set; }

    public string Rueckfahrt { get; set; }

    public string Gruppe { get; set; }

    public string Gruppenticket { get; set; }

    public string Zahlweg { get; set; }

    public string TicketArt { get; set; }

    public string Storno { get; set; }

    public decimal BZ_EUR { get; set; }

    public decimal BZ_CHFinEUR { get; set; }

    public decimal BZ_CHF { get; set; }

    public decimal ER { get; set; }

    public decimal FG { get; set; }

    public decimal GS { get; set; }

    public string Gutscheinnummer { get; set; }

    public decimal KA { get; set; }

    public decimal KM { get; set; }

    public decimal RE { get; set; }

    public string Kundennummer { get; set; }

    public decimal Retourgeld { get; set; }

    public decimal RetourStorno { get; set; }

    public decimal KassastandEUR { get; set; }

    public decimal SummeBZ_CHFinEUR { get; set; }

    public decimal SummeBZ_CHF { get; set; }

    public decimal SummeFG { get; set; }

    public decimal SummeGS { get; set; }

    public decimal SummeKA { get; set; }

    public decimal SummeKM { get; set; }

    public decimal SummeRE { get; set; }

    public decimal SummeKassastandEUR { get; set; }

    public string KartenZahlArt { get; set; }

    public override string ToString()
    {
        // Drops the first 16 characters, so a 20-character Ticketnummer returns its last 4.
        // string.Remove throws ArgumentOutOfRangeException for shorter values, and a null
        // Ticketnummer throws NullReferenceException.
        return Ticketnummer.Remove(0, 16);
    }
}
