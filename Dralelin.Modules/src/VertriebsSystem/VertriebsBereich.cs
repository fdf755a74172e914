/*
 * Lists the sales areas, from None with code N to Alle, whose code is an asterisk.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;

public enum VertriebsBereich
{
    [EnumCodeLongText("N", "None")]
    None,
    [EnumCodeLongText("A", "ABO")]
    Abo,
    [EnumCodeLongText("E", "EBE")]
    Ebe,
    [EnumCodeLongText("V", "Vertriebsabrechnung")]
    Vertriebsabrechnung,
    [EnumCodeLongText("K", "Kunde")]
    Kunde,
    [EnumCodeLongText("*", "Alle")]
    Alle
}
