/*
 * Lists the kinds of party that can take part in an approval. None is 0 with an empty code, and
 * the others use two-letter codes.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    public enum FreigabePartner
    {
        [EnumCodeLongText("", "None")]
        None,
        [EnumCodeLongText("SK", "Systemkunde (Schüler/Mitarbeiter)")]
        Systemkunde,
        [EnumCodeLongText("RV", "Rahmenvertrag (Schule/Firma)")]
        Rahmenvertrag,
        [EnumCodeLongText("DV", "Dachverband")]
        Dachverband,
        [EnumCodeLongText("SB", "Sachbearbeiter")]
        Sachbearbeiter,
    }
}
