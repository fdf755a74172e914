/*
 * Eight settable decimal totals whose names match the Summe fields of TagesjournalZeile; unlike
 * TagesabrechnungSummen, it holds no counts or ids.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesjournal;

public sealed class TagesjournalSummen
{
    public decimal SummeBZ_CHFinEUR { get; set; }

    public decimal SummeBZ_CHF { get; set; }

    public decimal SummeFG { get; set; }

    public decimal SummeGS { get; set; }

    public decimal SummeKA { get; set; }

    public decimal SummeKM { get; set; }

    public decimal SummeRE { get; set; }

    public decimal SummeKassastandEUR { get; set; }
}
