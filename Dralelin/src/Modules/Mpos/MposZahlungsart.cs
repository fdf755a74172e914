using Briraria;

namespace Dralelin.Modules.Mpos
{
    /// <summary>
    /// Aufzählung der Zahlungsarten
    /// </summary>
    public enum MposZahlungsart
    {
        /// <summary>
        /// Bargeldlose Kartenzahlung oder Lastschrifteinzug durch externen Dienstleister.
        /// </summary>
        [EnumCodeLongText("BK", "Bargeldlose Kartenzahlung oder Lastschrifteinzug durch externen Dienstleister")]
        BargeldlosKarte,

        /// <summary>
        /// Barzahlung
        /// </summary>
        [EnumCodeLongText("BZ", "Barzahlung")]
        Barzahlung,

        /// <summary>
        /// Freifahrausweis
        /// </summary>
        [EnumCodeLongText("FW", "Freifahrausweis")]
        Freifahrausweis,

        /// <summary>
        /// Lastschrift durch Patris
        /// </summary>
        [EnumCodeLongText("LS", "Lastschrift durch Patris")]
        Lastschrift,

        /// <summary>
        /// Gemischtzahlung
        /// </summary>
        [EnumCodeLongText("GZ", "Gemischtzahlung")]
        Gemischtzahlung,

        /// <summary>
        /// Bargeldlose Nutzung auf Basis von Werteinheiten
        /// </summary>
        [EnumCodeLongText("PE", "Bargeldlose Nutzung auf Basis von Werteinheiten")]
        BargeldlosNutzung
    }

}
