/*
 * Names the elements that a general-ledger export file can contain. In each member's attribute,
 * the code equals the member name and the long text ends with that code in angle brackets, so keep
 * the two in step when adding a member.
 */
using Briraria;

namespace Dralelin.Modules.HauptbuchExport;

/// <summary>
/// Members have no explicit values, so FortlaufendeNr is 0 and BuchungsDatumTTMM is 10, and
/// inserting a member shifts the numbers of every member after it.
/// </summary>
public enum DatevDateiElemente
{
    [EnumCodeLongText("FortlaufendeNr", "Fortlaufende Nr. <FortlaufendeNr>")]
    FortlaufendeNr,

    [EnumCodeLongText("WaehrungSymbol", "WährungSymbol <WaehrungSymbol>")]
    WaehrungSymbol,

    [EnumCodeLongText("Betrag", "Betrag <Betrag>")]
    Betrag,

    [EnumCodeLongText("BetragMitVorzeichen", "Betrag mit Vorzeichen <BetragMitVorzeichen>")]
    BetragMitVorzeichen,

    [EnumCodeLongText("SollHaben", "SollHaben Kennzeichen <SollHaben>")]
    SollHaben,

    [EnumCodeLongText("Konto", "Konto <Konto>")]
    Konto,

    [EnumCodeLongText("GegenKonto", "Gegenkonto <GegenKonto>")]
    GegenKonto,

    [EnumCodeLongText("Buchungstext", "Buchungstext <Buchungstext>")]
    Buchungstext,

    [EnumCodeLongText("Kostenstelle", "Kostenstelle <Kostenstelle>")]
    Kostenstelle,

    [EnumCodeLongText("BuchungsDatum", "BuchungsDatum <BuchungsDatum>")]
    BuchungsDatum,

    /// <summary>
    /// Differs from BuchungsDatum in its code and in a long text that names day and month only.
    /// </summary>
    [EnumCodeLongText("BuchungsDatumTTMM", "BuchungsDatum Tag Monat <BuchungsDatumTTMM>")]
    BuchungsDatumTTMM
}
