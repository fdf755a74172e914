/*
 * Numeric code kinds with fixed values; 99 and 100 follow 2 with a gap.
 */
namespace Dralelin.Modules.VdvKa.Anwendungsfaelle
{
    public enum CodeTypEnum
    {
        None = 0,
        Sperrgrund = 1,
        Entsperrgrund = 2,
        Sperrlisteneintrag = 99,
        OrgListe = 100
    }
}
