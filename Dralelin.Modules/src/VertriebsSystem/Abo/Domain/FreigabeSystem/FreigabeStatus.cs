/*
 * Lists the states an approval can be in, each with a one-letter code except None, whose code is
 * empty.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    public enum FreigabeStatus
    {
        [EnumCodeLongText("", "None")]
        None,
        [EnumCodeLongText("O", "Offen")]
        Offen,
        [EnumCodeLongText("G", "Genehmigt")]
        Genehmigt,
        [EnumCodeLongText("A", "Abgelehnt")]
        Abgelehnt,

        [EnumCodeLongText("N", "Nicht notwendig")]
        NichtNotwendig,

        [EnumCodeLongText("H", "Vom Hauptprodukt übernommen")]
        VomHauptProduktUebernommen,

        [EnumCodeLongText("U", "Übersprungen")]
        Uebersprungen,

        /// <summary>
        /// This is the last member and is 7 by implicit numbering, so new states belong after it to
        /// keep existing numbers from shifting.
        /// </summary>
        [EnumCodeLongText("X", "Nachweis abgelaufen")]
        NachweisAbgelaufen
    }
}
