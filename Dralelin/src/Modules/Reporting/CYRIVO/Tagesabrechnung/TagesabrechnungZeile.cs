/*
 * One row of sales and payment figures for a Kasse, account and person. Only CHF and Summe amounts
 * are stored; every EUR figure and every total is computed on read. Verkauf, Gutschrift,
 * Gutschein, Mfk, Einzahlung and Auszahlung each have a base block and a Storno block, and each
 * Total is base minus Storno. The SummmeUmsatz properties combine the six Totals with fixed signs,
 * while a separate payment section adds the Zahlung blocks into SummmeZahlungen. Nothing is
 * cached, so changing one stored value changes every value that depends on it.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesabrechnung;

public sealed class TagesabrechnungZeile
{
    public string KassenName { get; set; }

    public string Standort { get; set; }

    public string AccountName { get; set; }

    public string Nachname { get; set; }

    public string Vorname { get; set; }
    
    public int VerkaufAnzahl { get; set; }

    /// <summary>
    /// EUR is the part of VerkaufSumme that is not CHF: VerkaufSumme 100 and VerkaufCHF 30 give 70.
    /// Nothing clamps it, so CHF above the Summe yields a negative EUR. Every EUR property below
    /// follows this pattern.
    /// </summary>
    public decimal VerkaufEUR => VerkaufSumme - VerkaufCHF;

    public decimal VerkaufCHF { get; set; }

    public decimal VerkaufSumme { get; set; }

    /// <summary>
    /// Storno values are stored separately and subtracted only in the Total properties; StornoSumme
    /// 20 and StornoCHF 5 give StornoEUR 15.
    /// </summary>
    public int StornoAnzahl { get; set; }

    public decimal StornoEUR => StornoSumme - StornoCHF;

    public decimal StornoCHF { get; set; }

    public decimal StornoSumme { get; set; }

    /// <summary>
    /// Plain int subtraction, so more Storno than Verkauf gives a negative count.
    /// </summary>
    public int TotalVerkaufAnzahl => VerkaufAnzahl - StornoAnzahl;

    /// <summary>
    /// Continuing the example: 70 - 15 = 55 EUR, 30 - 5 = 25 CHF and 100 - 20 = 80 Summe. Since
    /// each EUR is Summe minus CHF, EUR plus CHF equals Summe for every Total (55 + 25 = 80).
    /// </summary>
    public decimal TotalVerkaufEUR => VerkaufEUR - StornoEUR;

    public decimal TotalVerkaufCHF => VerkaufCHF - StornoCHF;

    public decimal TotalVerkaufSumme => VerkaufSumme - StornoSumme;

    /// <summary>
    /// Gutschrift, Gutschein, Mfk, Einzahlung and Auszahlung repeat the Verkauf structure exactly;
    /// they differ only in their signs in the SummmeUmsatz lines.
    /// </summary>
    public int GutschriftAnzahl { get; set; }

    public decimal GutschriftEUR => GutschriftSumme - GutschriftCHF;

    public decimal GutschriftCHF { get; set; }

    public decimal GutschriftSumme { get; set; }

    public int GutschriftStornoAnzahl { get; set; }

    public decimal GutschriftStornoEUR => GutschriftStornoSumme - GutschriftStornoCHF;

    public decimal GutschriftStornoCHF { get; set; }

    public decimal GutschriftStornoSumme { get; set; }

    public int TotalGutschriftAnzahl => GutschriftAnzahl - GutschriftStornoAnzahl;

    public decimal TotalGutschriftEUR => GutschriftEUR - GutschriftStornoEUR;

    public decimal TotalGutschriftCHF => GutschriftCHF - GutschriftStornoCHF;

    public decimal TotalGutschriftSumme => GutschriftSumme - GutschriftStornoSumme;

    public int GutscheinAnzahl { get; set; }

    public decimal GutscheinEUR => GutscheinSumme - GutscheinCHF;

    public decimal GutscheinCHF { get; set; }

    public decimal GutscheinSumme { get; set; }

    public int GutscheinStornoAnzahl { get; set; }

    public decimal GutscheinStornoEUR => GutscheinStornoSumme - GutscheinStornoCHF;

    public decimal GutscheinStornoCHF { get; set; }

    public decimal GutscheinStornoSumme { get; set; }

    public int TotalGutscheinAnzahl => GutscheinAnzahl - GutscheinStornoAnzahl;

    public decimal TotalGutscheinCHF => GutscheinCHF - GutscheinStornoCHF;

    public decimal TotalGutscheinEUR => GutscheinEUR - GutscheinStornoEUR;

    public decimal TotalGutscheinSumme => GutscheinSumme - GutscheinStornoSumme;

    public int MfkAnzahl { get; set; }

    public decimal MfkEUR => MfkSumme - MfkCHF;

    public decimal MfkCHF { get; set; }

    public decimal MfkSumme { get; set; }

    public int MfkStornoAnzahl { get; set; }

    public decimal MfkStornoEUR => MfkStornoSumme - MfkStornoCHF;

    public decimal MfkStornoCHF { get; set; }

    public decimal MfkStornoSumme { get; set; }

    public int TotalMfkAnzahl => MfkAnzahl - MfkStornoAnzahl;

    public decimal TotalMfkCHF => MfkCHF - MfkStornoCHF;

    public decimal TotalMfkEUR => MfkEUR - MfkStornoEUR;

    public decimal TotalMfkSumme => MfkSumme - MfkStornoSumme;

    public int EinzahlungAnzahl { get; set; }

    public decimal EinzahlungEUR => EinzahlungSumme - EinzahlungCHF;

    public decimal EinzahlungCHF { get; set; }

    public decimal EinzahlungSumme { get; set; }

    public int EinzahlungStornoAnzahl { get; set; }

    public decimal EinzahlungStornoEUR => EinzahlungStornoSumme - EinzahlungStornoCHF;

    public decimal EinzahlungStornoCHF { get; set; }

    public decimal EinzahlungStornoSumme { get; set; }

    public int TotalEinzahlungAnzahl => EinzahlungAnzahl - EinzahlungStornoAnzahl;

    public decimal TotalEinzahlungCHF => EinzahlungCHF - EinzahlungStornoCHF;

    public decimal TotalEinzahlungEUR => EinzahlungEUR - EinzahlungStornoEUR;

    public decimal TotalEinzahlungSumme => EinzahlungSumme - EinzahlungStornoSumme;

    public int AuszahlungAnzahl { get; set; }

    public decimal AuszahlungEUR => AuszahlungSumme - AuszahlungCHF;

    public decimal AuszahlungCHF { get; set; }

    public decimal AuszahlungSumme { get; set; }

    public int AuszahlungStornoAnzahl { get; set; }

    public decimal AuszahlungStornoEUR => AuszahlungStornoSumme - AuszahlungStornoCHF;

    public decimal AuszahlungStornoCHF { get; set; }

    public decimal AuszahlungStornoSumme { get; set; }

    public int TotalAuszahlungAnzahl => AuszahlungAnzahl - AuszahlungStornoAnzahl;

    public decimal TotalAuszahlungEUR => AuszahlungEUR - AuszahlungStornoEUR;

    public decimal TotalAuszahlungCHF => AuszahlungCHF - AuszahlungStornoCHF;

    public decimal TotalAuszahlungSumme => AuszahlungSumme - AuszahlungStornoSumme;

    /// <summary>
    /// The signs are fixed: the Gutschrift and Auszahlung totals are subtracted and all others are
    /// added, and the Euro, Chf and Total variants use the same signs.
    /// </summary>
    public int SummmeUmsatzAnzahl =>
        TotalVerkaufAnzahl -
        TotalGutschriftAnzahl +
        TotalGutscheinAnzahl +
        TotalMfkAnzahl +
        TotalEinzahlungAnzahl -
        TotalAuszahlungAnzahl;

    /// <summary>
    /// Because all four variants share these signs and each Total keeps EUR + CHF = Summe,
    /// SummmeUmsatzEuro + SummmeUmsatzChf always equals SummmeUmsatzTotal. Changing the signs in
    /// one variant alone would break that match.
    /// </summary>
    public decimal SummmeUmsatzEuro =>
        TotalVerkaufEUR -
        TotalGutschriftEUR +
        TotalGutscheinEUR +
        TotalMfkEUR +
        TotalEinzahlungEUR -
        TotalAuszahlungEUR;

    public decimal SummmeUmsatzChf =>
        TotalVerkaufCHF -
        TotalGutschriftCHF +
        TotalGutscheinCHF +
        TotalMfkCHF +
        TotalEinzahlungCHF -
        TotalAuszahlungCHF;

    /// <summary>
    /// Example with Totals of Verkauf 80, Gutschrift 10, Gutschein 5, Mfk 0, Einzahlung 20 and
    /// Auszahlung 15: 80 - 10 + 5 + 0 + 20 - 15 = 80.
    /// </summary>
    public decimal SummmeUmsatzTotal =>
        TotalVerkaufSumme -
        TotalGutschriftSumme +
        TotalGutscheinSumme +
        TotalMfkSumme +
        TotalEinzahlungSumme -
        TotalAuszahlungSumme;


    /// <summary>
    /// Payment section: here the Euro and Chf parts are both stored and each Total is their sum, so
    /// the Summe-minus-CHF rule does not apply.
    /// </summary>
    public int ZahlungEuroAnzahl { get; set; }
    public decimal ZahlungEuroEuro { get; set; }
    public decimal ZahlungEuroChf { get; set; }
    public decimal ZahlungEuroCHFinEUR { get; set; }
    /// <summary>
    /// The Euro line adds ZahlungEuroCHFinEUR, not ZahlungEuroChf: 50 Euro plus 9.50 CHFinEUR gives
    /// 59.50, whatever ZahlungEuroChf holds.
    /// </summary>
    public decimal ZahlungEuroTotal => ZahlungEuroEuro + ZahlungEuroCHFinEUR;

    public int ZahlungVoucherAnzahl { get; set; }
    public decimal ZahlungVoucherEuro { get; set; }
    public decimal ZahlungVoucherChf { get; set; }
    /// <summary>
    /// For the other five payment types, the Chf amount is added to the Euro amount as it is, with
    /// no rate applied in this class.
    /// </summary>
    public decimal ZahlungVoucherTotal => ZahlungVoucherEuro + ZahlungVoucherChf;

    public int ZahlungGutscheinAnzahl { get; set; }
    public decimal ZahlungGutscheinEuro { get; set; }
    public decimal ZahlungGutscheinChf { get; set; }
    public decimal ZahlungGutscheinTotal => ZahlungGutscheinEuro + ZahlungGutscheinChf;

    public int ZahlungFremdgutscheinAnzahl { get; set; }
    public decimal ZahlungFremdgutscheinEuro { get; set; }
    public decimal ZahlungFremdgutscheinChf { get; set; }
    public decimal ZahlungFremdgutscheinTotal => ZahlungFremdgutscheinEuro + ZahlungFremdgutscheinChf;

    public int ZahlungKarteAnzahl { get; set; }
    public decimal ZahlungKarteEuro { get; set; }
    public decimal ZahlungKarteChf { get; set; }
    public decimal ZahlungKarteTotal => ZahlungKarteEuro + ZahlungKarteChf;

    public int ZahlungKarteManuellAnzahl { get; set; }
    public decimal ZahlungKarteManuellEuro { get; set; }
    public decimal ZahlungKarteManuellChf { get; set; }
    public decimal ZahlungKarteManuellTotal => ZahlungKarteManuellEuro + ZahlungKarteManuellChf;


    /// <summary>
    /// All six payment types are summed; the order of the terms differs from the declaration order,
    /// which does not change the result.
    /// </summary>
    public int SummmeZahlungenAnzahl =>
        ZahlungEuroAnzahl +
        ZahlungVoucherAnzahl +
        ZahlungFremdgutscheinAnzahl +
        ZahlungGutscheinAnzahl +
        ZahlungKarteAnzahl +
        ZahlungKarteManuellAnzahl;

    public decimal SummmeZahlungenEuro =>
        ZahlungEuroEuro +
        ZahlungVoucherEuro +
        ZahlungFremdgutscheinEuro +
        ZahlungGutscheinEuro +
        ZahlungKarteEuro +
        ZahlungKarteManuellEuro;

    /// <summary>
    /// The Euro line contributes its CHFinEUR value, matching ZahlungEuroTotal, so
    /// SummmeZahlungenEuro + SummmeZahlungenChf equals SummmeZahlungenTotal.
    /// </summary>
    public decimal SummmeZahlungenChf =>
        ZahlungEuroCHFinEUR +
        ZahlungVoucherChf +
        ZahlungFremdgutscheinChf +
        ZahlungGutscheinChf +
        ZahlungKarteChf +
        ZahlungKarteManuellChf;

    public decimal SummmeZahlungenTotal =>
        ZahlungEuroTotal +
        ZahlungVoucherTotal +
        ZahlungFremdgutscheinTotal +
        ZahlungGutscheinTotal +
        ZahlungKarteTotal +
        ZahlungKarteManuellTotal;
}
