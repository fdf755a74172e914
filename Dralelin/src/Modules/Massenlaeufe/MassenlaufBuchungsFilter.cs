/*
 * Booking filter with explicit values 1 and 2, so the default 0 matches no member.
 */
using Briraria;

namespace Dralelin.Modules.Massenlaeufe
{
    public enum MassenlaufBuchungsFilter
    {
        [EnumCodeLongText("FaelligkeitsDatum", "Fälligkeitsdatum")]
        FaelligkeitsDatum = 1,
        [EnumCodeLongText("Werstellungsdatum", "WerstellungsDatum")]
        WerstellungsDatum = 2
    }
}
