/*
 * Card types for mobile point-of-sale payments, each with an explicit number from 0 to 32 and an
 * EnumCodeLongText that pairs a short code with a German name. Most card networks appear several
 * times, once per Vertriebsweg, as separate members.
 */
using Briraria;

namespace Dralelin.Modules.Mpos
{
    public enum MposKartentyp
    {
        /// <summary>
        /// Numbers 0 to 21 follow the upper-case letter codes A to Z in order, skipping the letters
        /// that have no card type (I, T, U, W).
        /// </summary>
        [EnumCodeLongText("A", "American Express")]
        AmericanExpress = 0,
        [EnumCodeLongText("B", "EC Karte 3. Vertriebsweg")]
        EcKarte3 = 1,
        [EnumCodeLongText("C", "EC Karte")]
        EcKarte = 2,
        [EnumCodeLongText("D", "Diners Club")]
        DinersClub = 3,
        [EnumCodeLongText("E", "Eurocard")]
        EuroCard = 4,
        [EnumCodeLongText("F", "Auslands-EC-Karte")]
        AuslandsEcKarte = 5,
        [EnumCodeLongText("G", "EC-Geldkarte")]
        EcGeldKarte = 6,
        [EnumCodeLongText("H", "EC-Geldkarte 3.Vertriebsweg")]
        EcGeldKarte3 = 7,
        [EnumCodeLongText("J", "JCB")]
        Jcb = 8,
        [EnumCodeLongText("K", "Kundenkarte")]
        Kundenkarte = 9,
        [EnumCodeLongText("L", "Eurocard 3. Vertriebsweg")]
        EuroCard3 = 10,
        [EnumCodeLongText("M", "Maestro")]
        Maestro = 11,
        [EnumCodeLongText("N", "VISA 3. Vertriebsweg")]
        Visa3 = 12,
        [EnumCodeLongText("O", "Comfort")]
        Comfort = 13,
        [EnumCodeLongText("P", "Pay Card")]
        PayCard = 14,
        [EnumCodeLongText("Q", "Diners Club 3. Vertriebsweg")]
        DinersClub3 = 15,
        [EnumCodeLongText("R", "Air Plus Cargo Card")]
        AirPlusCargoCard = 16,
        [EnumCodeLongText("S", "Maestro 3. Vertriebsweg")]
        Maestro3 = 17,
        [EnumCodeLongText("V", "VISA")]
        Visa = 18,
        [EnumCodeLongText("X", "unbekannte Kreditkarte")]
        UnbekannteKredikarte = 19,
        [EnumCodeLongText("Y", "American Express 3. Vertriebsweg")]
        AmericanExpress3 = 20,
        [EnumCodeLongText("Z", "Lastschrift durch externen Dienstleister")]
        Lastschrift = 21,
        /// <summary>
        /// The fourth-route variants use lower-case letters that match the upper-case code of the
        /// third-route variant: n/N for VISA, q/Q for Diners Club, s/S for Maestro and y/Y for
        /// American Express. Telling these apart requires a case-sensitive comparison of the code.
        /// </summary>
        [EnumCodeLongText("n", " VISA 4. Vertriebsweg")]
        Visa4 = 22,
        [EnumCodeLongText("q", "Diners Cub 4. Vertriebsweg")]
        DinersClub4 = 23,
        [EnumCodeLongText("s", "Maestro 4. Vertriebsweg")]
        Maestro4 = 24,
        [EnumCodeLongText("y", "American Express 4. Vertriebsweg")]
        AmericanExpress4 = 25,
        /// <summary>
        /// Second-route VISA and Eurocard use the digit codes 1 and 2.
        /// </summary>
        [EnumCodeLongText("1", "VISA 2. Vertriebsweg")]
        Visa2 = 26,
        [EnumCodeLongText("2", "Eurocard 2. Vertriebsweg")]
        EuroCard2 = 27,
        [EnumCodeLongText("V", "Maestro 2. Vertriebsweg")]
        Maestro2 = 28,
        [EnumCodeLongText("V", "Diners Club 2. Vertriebsweg")]
        DinersClub2 = 29,
        [EnumCodeLongText("V", "EC-Geldkarte 2. Vertriebsweg")]
        EcGeldKart2 = 30,
        [EnumCodeLongText("V", "American Express 2.Vertriebsweg")]
        AmericanExpress2 = 31,
        [EnumCodeLongText("V", "EC-CASH 2. Vertriebsweg ")]
        EcCash2 = 32
    }
}
