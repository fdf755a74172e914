/*
 * Lists the contract types, each with a short code and a German name. None is 0 and maps to code
 * "U" (Unbekannt). Members are numbered implicitly, so Privatkunde is 1 and FlexTicket is 27, and
 * a member inserted in between renumbers every member after it.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum VertragsTyp
{
    [EnumCodeLongText("U", "Unbekannt")]
    None,
    [EnumCodeLongText("PK", "Privatkunde")]
    Privatkunde,
    [EnumCodeLongText("RV", "Rahmenvertrag")]
    Rahmenvertrag,
    [EnumCodeLongText("SK", "Systemkunde")]
    Systemkunde,
    [EnumCodeLongText("V", "Vertriebsstelle")]
    Vertriebsstelle,
    [EnumCodeLongText("SV", "Sammelvertriebsstelle")]
    SammelVertriebsstelle,
    [EnumCodeLongText("FZ", "Fremdzahler")]
    Fremdzahler,
    [EnumCodeLongText("FK", "Flottenkunde")]
    Flottenkunde,
    [EnumCodeLongText("VO", "Voucher")]
    Voucher,
    [EnumCodeLongText("VA", "Veranstalter")]
    Veranstalter,
    [EnumCodeLongText("VF", "Veranstaltungsfahrscheine")]
    VeranstaltungsFahrscheine,
    [EnumCodeLongText("DFA", "Dienstfahrausweis")]
    Dienstfahrausweis,
    [EnumCodeLongText("SFA", "Sonderfahrausweis")]
    Sonderfahrausweis,
    /// <summary>
    /// The two EBE types differ only in their tariff source, house tariff or PKM, and have the
    /// codes ETM and EPKM.
    /// </summary>
    [EnumCodeLongText("ETM", "EBE mit Haustarif")]
    EbeTarif,
    [EnumCodeLongText("EPKM", "EBE mit PKM")]
    EbePkm,
    [EnumCodeLongText("GK", "Großkunden")]
    Grosskunden,
    [EnumCodeLongText("FK13", "Flottenkunde §13b")]
    FlottenkundeParagraph13b,
    [EnumCodeLongText("FKK", "Flottenkunde Konzern")]
    FlottenkundeKonzern,
    [EnumCodeLongText("ZaC", "Zeitkarte auf Chipkarte")]
    ZeitkarteAufChipkarte,
    /// <summary>
    /// The two post-paid types differ only in being personal or transferable. The code POBü
    /// contains a non-ASCII letter, unlike the other codes here.
    /// </summary>
    [EnumCodeLongText("POBp", "Post-Paid-Berechtigung persönlich")]
    PobPersoenlich,
    [EnumCodeLongText("POBü", "Post-Paid-Berechtigung übertragbar")]
    PobUebertragbar,
    [EnumCodeLongText("SCH", "Schüler")]
    Schueler,
    [EnumCodeLongText("S", "Schule")]
    Schule,
    [EnumCodeLongText("DV", "Dachverband")]
    Dachverband,
    [EnumCodeLongText("WK", "WEB-Karte")]
    WebKarte,
    [EnumCodeLongText("VU", "Verkehrsunternehmen")]
    VerkehrsUnternehmen,
    [EnumCodeLongText("M", "Mobilität")]
    Mobilitaet,
    [EnumCodeLongText("FT", "FlexTicket")]
    FlexTicket,
}
