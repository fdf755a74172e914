/*
 * Gender values 0 to 2 with one-letter codes M, W and D via EnumCodeLongText.
 */
using Briraria;

namespace Dralelin.WL.Stammdaten
{
    public enum WlGeschlecht
    {
        [EnumCodeLongText("M", "Männlich")]
        Maennlich = 0,
        [EnumCodeLongText("W", "Weiblich")]
        Weiblich = 1,
        [EnumCodeLongText("D", "Divers")]
        Divers = 2
    }
}
