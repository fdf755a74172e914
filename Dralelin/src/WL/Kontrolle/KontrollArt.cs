using Briraria;

namespace Dralelin.WL.Kontrolle
{
    /// <summary>
    /// Enum für die einzelnen Arten der Kontrolle
    /// </summary>
    public enum KontrollArt
    {
        /// <summary>
        /// Values are fixed explicitly, so members may be reordered without changing stored
        /// numbers.
        /// </summary>
        [EnumCodeLongText("Standard", "Kontrolle")]
        Standard = 0,
        [EnumCodeLongText("Intensiv", "Intensivkontrolle")]
        Intensiv = 1,
        [EnumCodeLongText("Bahnsteig", "Bahnsteigkontrolle")]
        Bahnsteig = 2
    }
}
