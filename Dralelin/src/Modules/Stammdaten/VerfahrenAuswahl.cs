using Briraria;

namespace Dralelin.Modules.Stammdaten
{
    /// <summary>
    /// Enumeration aller Dralelin unterstützen Verfahren
    /// </summary>
    public enum VerfahrenAuswahl
    {
        /// <summary>
        /// kein Verfahren
        /// </summary>
        None,

        /// <summary>
        /// FNV
        /// </summary>
        [EnumDisplayName("F")]
        FNV,

        /// <summary>
        /// ÖV/SPNV ohne Mehrverbund
        /// </summary>
        [EnumDisplayName("O")]
        OESPV,

        /// <summary>
        /// SPNV
        /// </summary>
        [EnumDisplayName("S")]
        SPNV,

        /// <summary>
        /// SPNV mit Mehrverbund
        /// </summary>
        [EnumDisplayName("M")]
        SPNVME = 5
    }
}
