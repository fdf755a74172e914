/*
 * Lists the payment methods, each with a short uppercase code and a German name. None uses the
 * code NONE, not an empty string.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum ZahlWegTyp
{
    [EnumCodeLongText("NONE", "None")]
    None,
    [EnumCodeLongText("SEPA", "SEPA-Abbuchung")]
    SepaAbbuchung,
    [EnumCodeLongText("BAR", "Barzahlung")]
    Barzahlung,
    [EnumCodeLongText("KART", "Kartenzahlung")]
    Kartenzahlung,
    [EnumCodeLongText("KARM", "Manuelle Kartenzahlung")]
    ManuelleKartenzahlung,
    /// <summary>
    /// The member name and the code don't match here: Gutschein uses POS, while Gutschrift below
    /// uses GUTS.
    /// </summary>
    [EnumCodeLongText("POS", "POS-Gutschein")]
    Gutschein,
    [EnumCodeLongText("GUTS", "Gutschrift")]
    Gutschrift,
    [EnumCodeLongText("FRE", "Fremdgutschein")]
    Fremdgutschein,
    [EnumCodeLongText("RECH", "Rechnung")]
    Rechnung,
    [EnumCodeLongText("REGK", "Rechnung Großkunde")]
    RechnungGrosskunde,
    [EnumCodeLongText("MB", "Manuelle Buchung")]
    ManuelleBuchung,
    /// <summary>
    /// Codes range from two letters, such as MB and UB, to four, so they have no fixed width.
    /// </summary>
    [EnumCodeLongText("UB", "Überweisung")]
    Ueberweisung,
    [EnumCodeLongText("RAB", "Rabatt")]
    Rabatt,
    [EnumCodeLongText("ERST", "Erstattung")]
    Erstattung,
    /// <summary>
    /// This is a separate member from Barzahlung (code BAR) and has its own code, CHF.
    /// </summary>
    [EnumCodeLongText("CHF", "Barzahlung CHF")]
    BarzahlungChf,
    [EnumCodeLongText("MG", "Marketing-Gutschein")]
    MarketingGutschtschein,
    [EnumCodeLongText("POBZ", "Post Payed Automatische Fahrt Berechtigung")]
    POBAFBZahlung,
    [EnumCodeLongText("SEPU", "SEPA-Gutschrift")]
    SepaGutschrift,
    [EnumCodeLongText("ZAPA", "Zahlungsdienstleister-Abbuchung")]
    ZahlungsDienstleisterAbbuchung,
    [EnumCodeLongText("PSP", "Paymentservice Provider")]
    PaymentServiceProvider,
}
