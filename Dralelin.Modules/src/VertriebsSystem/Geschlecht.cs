/*
 * Lists gender values, including a legal person. None maps to code "U" and the text Unbekannt
 * rather than to an empty code.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum Geschlecht
{
    [EnumCodeLongText("U", "Unbekannt")]
    None,
    [EnumCodeLongText("M", "Männlich")]
    Maennlich,
    [EnumCodeLongText("W", "Weiblich")]
    Weiblich,
    [EnumCodeLongText("D", "Divers")]
    Divers,
    [EnumCodeLongText("J", "Juristische Person")]
    Juristisch,
}
