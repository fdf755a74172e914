using System;

namespace Dralelin.Modules.Mpos
{
    /// <summary>
    /// Enumeration für die Wochentage
    /// </summary>
    [Flags]
    public enum MposWochentagsAuswahl
    {
        /// <summary>
        /// Montag
        /// </summary>
        Montag = 1,

        /// <summary>
        /// Dienstag
        /// </summary>
        Dienstag = 2,

        /// <summary>
        /// Mittwoch
        /// </summary>
        Mittwoch = 4,

        /// <summary>
        /// Donnerstag
        /// </summary>
        Donnerstag = 8,

        /// <summary>
        /// Freitag
        /// </summary>
        Freitag = 16,

        /// <summary>
        /// Samstag
        /// </summary>
        Samstag = 32,

        /// <summary>
        /// Sonntag
        /// </summary>
        Sonntag = 128
    }
}
