using System;

namespace Dralelin.Modules.WL.Mehrgebuehr
{
    /// <summary>
    /// Enum für den Zahlweg der Mehrgebuehr
    /// </summary>
    public enum WLZahlWeg
    {
        /// <summary>
        /// Unbezahlt
        /// </summary>
        Unbezahlt = 0,
        /// <summary>
        /// Bezahlt
        /// </summary>
        Bezahlt,
        /// <summary>
        /// Bargeldlos
        /// </summary>
        Bargeldlos
    }
}
