using Briraria;

namespace Dralelin.Modules.Mpos
{
    /// <summary>
    /// Kennzeichen für den Typ einer Schicht
    /// </summary>
    public enum MposKorrekturKennung
    {
        /// <summary>
        /// Korrekturschicht (für eine bereits erzeugte und importierte Schicht ) z.Zt. nicht unterstützt.
        /// </summary>
        [EnumCodeLongText("K", " Korrekturschicht (für eine bereits erzeugte und importierte Schicht ) z.Zt. nicht unterstützt")]
        Korrekturschicht,

        /// <summary>
        /// Geldschicht
        /// </summary>
        [EnumCodeLongText("G", "Geldschicht; d.h. in dieser Schicht sind lediglich IstGeldbestände zu Geldbaugruppen und ggf." +
            "die Satzart Tageszählung enthalten.")]
        Geldschicht,

        /// <summary>
        /// Onlineshop
        /// </summary>
        [EnumCodeLongText("O", "Onlineshop")]
        Onlineshop,

        /// <summary>
        /// Ticketshop mit Forderungsmanagement
        /// </summary>
        [EnumCodeLongText("T", "Ticketshop mit Forderungsmanagement")]
        Ticketshop,

        /// <summary>
        /// Unbare Schicht, enthält keine Barverkäufe und auch keine Geldbaugruppen.
        /// </summary>
        [EnumCodeLongText("2", "Unbare Schicht, enthält keine Barverkäufe und auch keine Geldbaugruppen")]
        UnbareSchicht,

        /// <summary>
        /// Leere Schicht, enthält gar nichts außer Header und Footer. 
        /// </summary>
        [EnumCodeLongText("3", "Leere Schicht, enthält gar nichts außer Header und Footer")]
        LeereSchicht,

        /// <summary>
        /// Zwischenschicht, enthält nur Verkäufe und wird im Rahmen der Automatenvorpüfung dann einer normalen Schicht( Blank ) zugeordnet. ( Upgrade ).
        /// </summary>
        [EnumCodeLongText("4", "Zwischenschicht, enthält nur Verkäufe und wird im Rahmen der Automatenvorpüfung dann einer normalen Schicht( Blank ) zugeordnet. ( Upgrade ).")]
        Zwischenschicht
    }
}
