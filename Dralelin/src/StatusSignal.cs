/*
 * Status values for a signal; Aktuell is the default value.
 */
namespace Dralelin
{
    public enum StatusSignal
    {
        Aktuell,

        Veraltet,

        Abbruch,

        Abgelaufen,

        Gesperrt,

        Unbekannt,

        NichtVerwendet
    }
}
