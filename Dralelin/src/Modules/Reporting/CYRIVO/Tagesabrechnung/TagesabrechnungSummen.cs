/*
 * Holds totals for one KassaId and AccountId as settable values: paired Anzahl and Summe fields
 * for FG, GS, KA, KM and RE, two BZ sums and a Kassastand sum. Nothing is computed here; every
 * value is set from outside.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesabrechnung;

public sealed class TagesabrechnungSummen
{
    public int KassaId { get; set; }

    public int AccountId { get; set; }

    public decimal SummeBZ_CHFinEUR { get; set; }

    public decimal SummeBZ_CHF { get; set; }

    public int AnzahlFG { get; set; }

    public decimal SummeFG { get; set; }

    public int AnzahlGS { get; set; }

    public decimal SummeGS { get; set; }

    public int AnzahlKA { get; set; }

    public decimal SummeKA { get; set; }

    public int AnzahlKM { get; set; }

    public decimal SummeKM { get; set; }

    public int AnzahlRE { get; set; }

    public decimal SummeRE { get; set; }

    public decimal SummeKassastandEUR { get; set; }
}
