using Briraria;

namespace Dralelin.Modules.WL.Kontrolle
{
    /// <summary>
    /// Enum für die "Art" der Einnahme
    /// </summary>
    public enum EinnahmenTyp
    {
        /// <summary>
        /// The number 0 or 1 is what gets stored; the code text is the short form.
        /// </summary>
        [EnumCodeLongText("EFS", "Ersatzfahrschein")]
        EFS = 0,
        [EnumCodeLongText("MGB", "Mehrgebuehr")]
        MGB = 1
    }
}
