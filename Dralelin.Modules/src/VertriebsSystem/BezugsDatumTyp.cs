/*
 * Chooses which date a value refers to. None has both an empty code and an empty text.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;

public enum BezugsDatumTyp
{
    [EnumCodeLongText("", "")]
    None,
    [EnumCodeLongText("B", "Buchungsdatum")]
    Buchungsdatum,
    [EnumCodeLongText("E", "Erfassungsdatum")]
    Erfassungsdatum,
}
