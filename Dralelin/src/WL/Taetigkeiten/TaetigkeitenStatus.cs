/*
 * Activity states with explicit values 0 to 7; NichtBegonnen at 0 is the default.
 */
namespace Dralelin.WL.Taetigkeiten
{
    public enum TaetigkeitenStatus
    {
        NichtBegonnen = 0,
        Begonnen = 1,
        Beendet = 2,
        Abgelehnt = 3,
        Gesehen = 4,
        Angenommen = 5,
        Geloescht = 6,
        Template = 7
    }
}
