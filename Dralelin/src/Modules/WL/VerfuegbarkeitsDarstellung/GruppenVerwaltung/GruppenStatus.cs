/*
 * Group availability states 0 to 4, each with a one- or two-letter code and long text from
 * EnumCodeLongText; Verfuegbar is 0 and the default.
 */
using Briraria;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung
{
    public enum GruppenStatus
    {
        [EnumCodeLongText("V", "Verfügbar")]
        Verfuegbar = 0,
        [EnumCodeLongText("NV","Nicht Verfügbar")]
        NichtVerfuegbar,
        [EnumCodeLongText("P", "Pause")]
        Pause,
        [EnumCodeLongText("U", "Unbekannt")]
        Unbekannt,
        [EnumCodeLongText("F","In Fahrt")]
        InFahrt
    }
}
