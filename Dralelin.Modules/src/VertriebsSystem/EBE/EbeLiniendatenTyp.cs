/*
 * Names the source of EBE line data. None has an empty code and means no line data.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.EBE;

public enum EbeLiniendatenTyp
{
    [EnumCodeLongText("", "Keine Liniendaten")]
    None,
    [EnumCodeLongText("TM", "Dralelin Tarif-Liniendaten")]
    Tarifmodul,
    [EnumCodeLongText("VDV", "VDV-Liniendaten")]
    VDV,
}
