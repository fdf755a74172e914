/*
 * Event severities from Info to FatalError, each with a one-letter code (I, W, E, F) and German
 * label.
 */
using Briraria;

namespace Dralelin.Modules.Ereignisliste
{
    public enum EreignisTyp
    {
        [EnumCodeLongText("I", "Information")]
        Info,
        [EnumCodeLongText("W", "Warnung")]
        Warnung,
        [EnumCodeLongText("E", "Fehler")]
        Error,
        [EnumCodeLongText("F", "Fataler Fehler")]
        FatalError
    }
}
