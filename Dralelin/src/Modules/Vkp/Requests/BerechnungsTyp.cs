/*
 * Calculation kinds with implicit values 0 to 3; None is 0, the default.
 */
using Briraria.Domain;

namespace Dralelin.Modules.Vkp.Requests
{
    public enum BerechnungsTyp
    {
        None,
        Abmessungen,
        Überschreitungen,
        AbmessungenUndÜberschreitungen
    }
}
