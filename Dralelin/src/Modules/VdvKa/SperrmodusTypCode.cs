/*
 * Block mode codes 0 to 2, labelled by EnumDisplayName with text that repeats the numeric value; 0
 * is the default KeineAngabe.
 */
using Briraria;

namespace Dralelin.Modules.VdvKa
{
    public enum SperrmodusTypCode
    {
        [EnumDisplayName("0 - Keine Angabe")]
        KeineAngabe = 0,
        
        [EnumDisplayName("1 - Sperrung der gesamten Applikation mit Einzug des Nutzermediums")]
        ApplikationMitEinzug = 1,
        
        [EnumDisplayName("2 - temporäre Berechtigungsperre (keine Statusänderung vornehmen, aber Akzeptanz ablehnen)")]
        TempBerechtigung = 2
    }
}
