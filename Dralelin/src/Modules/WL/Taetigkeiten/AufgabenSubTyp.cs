/*
 * Task sub-kinds starting at 1, so 0, the value of an unset field, has no member; the rest count
 * up implicitly to HausnummerZusatz at 12. EnumCodeLongText gives each the member name as code and
 * a label, the first three starting with Haltstelle.
 */
using Briraria;

namespace Dralelin.Modules.WL.Taetigkeiten
{
    public enum AufgabenSubTyp
    {
        [EnumCodeLongText("LinieId", "Haltstelle Linie Id")]
        LinieId = 1,

        [EnumCodeLongText("RichtungId", "Haltstelle Richtung Id")]
        RichtungId,

        [EnumCodeLongText("HaltestelleId", "Haltstelle Haltestelle Id")]
        HaltestelleId,

        [EnumCodeLongText("Linie", "Linie")]
        Linie,

        [EnumCodeLongText("Richtung", "Richtung")]
        Richtung,

        [EnumCodeLongText("Haltestelle", "Haltestelle")]
        Haltestelle,

        /// <summary>
        /// Land at 7 begins the members whose labels start with Adresseauswahl, running to 12.
        /// </summary>
        [EnumCodeLongText("Land", "Adresseauswahl Land")]
        Land,

        [EnumCodeLongText("Ort", "Adresseauswahl Ort")]
        Ort,

        [EnumCodeLongText("Plz", "Adresseauswahl Postleitzahl")]
        Plz,

        [EnumCodeLongText("Strasse", "Adresseauswahl Strasse")]
        Strasse,

        [EnumCodeLongText("HausNummer", "Adresseauswahl Hausnummer")]
        HausNummer,

        [EnumCodeLongText("HausnummerZusatz", "Adresseauswahl HausnummerZusatz")]
        HausnummerZusatz,

    }
}
