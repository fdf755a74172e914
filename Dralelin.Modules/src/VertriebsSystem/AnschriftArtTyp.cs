/*
 * Lists the kinds of address, each with a one-letter code and a German name. Hauptanschrift is 0
 * and so the default value.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum AnschriftArtTyp
{
    [EnumCodeLongText("H", "Hauptanschrift")]
    Hauptanschrift,
    [EnumCodeLongText("N", "Nebenanschrift")]
    Nebenanschrift,
    [EnumCodeLongText("P", "Postanschrift")]
    Postanschrift,
    [EnumCodeLongText("M", "Mahnanschrift")]
    Mahnanschrift,
    [EnumCodeLongText("R", "Rechnungsanschrift")]
    Rechnungsanschrift,
    [EnumCodeLongText("L", "Lieferanschrift")]
    Lieferanschrift,
    [EnumCodeLongText("S", "Sonstige Anschrift")]
    SonstigeAnschrift,
}
