/*
 * Per-row result of a mass run; Erfolgreich is 0 and thus the default.
 */
namespace Dralelin.Modules.Massenlaeufe
{
    public enum MassenlaufZeileStatus
    {
        Erfolgreich,
        Fehlerhaft,
        Warnung,
        Info
    }
}
