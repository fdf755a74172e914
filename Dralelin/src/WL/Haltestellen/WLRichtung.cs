/*
 * Direction values; Unbekannt is 0 and, unlike the others, has no EnumCodeLongText.
 */
using Briraria;

namespace Dralelin.WL.Haltestellen
{
    public enum WLRichtung
    {
        Unbekannt = 0,
        [EnumCodeLongText("H", "Hinfahrt")]
        Hinfahrt = 1,
        [EnumCodeLongText("R", "Rückfahrt")]
        Rueckfahrt = 2
    }
}
