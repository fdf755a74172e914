using Briraria;

namespace Dralelin.Modules.Mpos
{
    /// <summary>
    /// Aufzählung der Sonderfahrscheine/Produkte von mPOS
    /// </summary>
    public enum MposSonderfahrscheinKennzeichen
    {
        /// <summary>
        /// Gruppen-FAW
        /// </summary>
        [EnumCodeLongText("G", " Gruppen-FAW")]
        GruppenFaw,

        /// <summary>
        /// vorläufige Wertmarke im Abo
        /// </summary>
        [EnumCodeLongText("A", "vorläufige Wertmarke im Abo")]
        VorlaeufigeWertmarkeAbo,

        /// <summary>
        /// Printticket aus Onlineshop
        /// </summary>
        [EnumCodeLongText("P", "Printticket aus Onlineshop")]
        PrintticketOnlineshop,

        /// <summary>
        /// Versandticket aus Onlineshop
        /// </summary>
        [EnumCodeLongText("V", "Versandticket aus Onlineshop")]
        VersandticketOnlineshop,

        /// <summary>
        /// Taxe/Gebühr aus Onlineshop
        /// </summary>
        [EnumCodeLongText("T", "Taxe/Gebühr aus Onlineshop")]
        GebuehrOnlineshop,

        /// <summary>
        /// Mobiles Ticket aus Onlineshop
        /// </summary>
        [EnumCodeLongText("M", "Mobiles Ticket aus Onlineshop")]
        MobilesTicketOnlineshop,

        /// <summary>
        /// Regelprodukt, sonstiges Produkt
        /// </summary>
        [EnumCodeLongText("", "Regelprodukt, sonstiges Produkt")]
        Regelprodukt
    }
}
