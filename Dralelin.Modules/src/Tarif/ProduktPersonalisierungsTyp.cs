/*
 * Defines two enums: one for how a product is personalised or issued, and one for the kinds of
 * item a tariff cache holds. Each personalisation member pairs a short code with a German long
 * text in its attribute. The cache item kinds have no attribute and rely only on their implicit
 * numbers.
 */
using Briraria;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// KeinePersonalisierung is 0 and so the default value, and it is the only member here whose code
/// is empty.
/// </summary>
public enum ProduktPersonalisierungsTyp
{
    [EnumCodeLongText("", "Keine Personalisierung")]
    KeinePersonalisierung,
    [EnumCodeLongText("BER", "Berechtigung auf Chipkarte")]
    BerechtigungAufChipkarte,
    [EnumCodeLongText("KD", "Kundentyp auf Chipkarte")]
    KundenTypAufChipkarte,
    [EnumCodeLongText("PT", "Papierticket auf DIN-A4 Papier")]
    PapierTicketOhneBarcodeAufDinA4Papier,
    [EnumCodeLongText("WM", "Wertmarken auf DIN-A4 Papier")]
    WertmarkenOhneBarcodeAufDinA4Papier,
    [EnumCodeLongText("VDV-WM", "Wertmarken mit VDV Barcode auf DIN-A4 Papier")]
    WertmarkenMitVdvBarcodeAufDinA4Papier,
    [EnumCodeLongText("UIC-DA4P", "UIC Barcode auf DIN-A4 Papier")]
    UicBarcodeAufDinA4Papier,
    [EnumCodeLongText("UIC-FP", "UIC Barcode auf Fahrscheinpapier")]
    UicBarcodeAufFahrscheinPapierTicket,
    [EnumCodeLongText("UIC-E", "UIC Barcode als elektronisches Ticket")]
    UicBarcodeAlsElektronischesTicket,
    [EnumCodeLongText("UIC-P@H", "UIC Barcode als Print@Home")]
    UicBarcodeAlsPrintAtHome,
    [EnumCodeLongText("UIC-PK", "UIC Barcode auf Plastikkarte")]
    UicBarcodeAufPlastikkarte,
    [EnumCodeLongText("VDV-DA4P", "VDV Barcode auf DIN-A4 Papier")]
    VdvBarcodeAufDinA4Papier,
    [EnumCodeLongText("VDV-FP", "VDV Barcode auf Fahrscheinpapier")]
    VdvBarcodeAufFahrscheinPapier,
    [EnumCodeLongText("VDV-E", "VDV Barcode als elektronisches Ticket")]
    VdvBarcodeAlsElektronischesTicket,
    [EnumCodeLongText("VDV-P@H", "VDV Barcode als Print@Home")]
    VdvBarcodeAlsPrintAtHome,
    [EnumCodeLongText("VDV-PK", "VDV Barcode auf Plastikkarte")]
    VdvBarcodeAufPlastikkarte,
    [EnumCodeLongText("FB", "Fremdsystem Barcode")]
    FremdsystemBarcode,
    [EnumCodeLongText("MOTICS", "Motics Barcode in App")]
    MoticsBarcodeInApp,
    [EnumCodeLongText("SK", "Summenkarte")]
    Summenkarte,
    [EnumCodeLongText("NX-MK-SB", "NX Marktkarte mit Schmuckband")]
    NxMarktkarteMitSchmuckband
}

/// <summary>
/// Produkt is 0 and Preismatrix is 3, so adding a member anywhere but the end renumbers the members
/// after it.
/// </summary>
public enum TarifCacheItemTyp
{
    Produkt,
    Tlv,
    Netzdaten,
    Preismatrix
}
