/*
 * Two status enums: ErhebungStatus has four states, while ErhebungsStatusCode has only Offen and
 * Storniert.
 */
namespace Dralelin.Modules.Erhebung
{
    public enum ErhebungStatus
    {
        Offen,
        Erledigt,
        Abgebrochen,
        VorzeitigAbgebrochen
    }

    public enum ErhebungsStatusCode
    {
        Offen,
        Storniert
    }
}
