/*
 * Lists the price matrix kinds. None is 0 with an empty code, and the other codes are
 * abbreviations of differing length rather than the member names.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum PreisMatrixTyp
{
    [EnumCodeLongText("", "None")]
    None,
    [EnumCodeLongText("MON", "Monat")]
    Monat,
    [EnumCodeLongText("GS", "Geschwisterstaffelung")]
    GeschwisterStaffelung,
    [EnumCodeLongText("PRINEVIK", "Solidarmodell")]
    Solidarmodell,
    [EnumCodeLongText("FIX", "Fixpreismodell")]
    FixPreis,
    [EnumCodeLongText("PRS", "Preisstufe")]
    Preisstufe
}
