/*
 * Time periods with display names; Heute is 0 and the default, Unbegrenzt is 3.
 */
using Briraria;

namespace Dralelin.Modules.Vkp
{
    public enum Periode
    {
        [EnumDisplayName("Heute")]
        Heute,
        [EnumDisplayName("Letzte Woche")]
        LetzteWoche,
        [EnumDisplayName("Letztes Monat")]
        LetztesMonat,
        [EnumDisplayName("Unbegrenzt")]
        Unbegrenzt
    }
}
