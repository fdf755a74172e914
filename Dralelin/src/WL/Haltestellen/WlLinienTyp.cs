/*
 * Line types whose EnumCodeLongText code is the line-type key and whose long text is the label;
 * Unbekannt at 0 has no attribute, and the rest count up from UBahn at 1 to BadenerBahn at 7.
 */
using Briraria;

namespace Dralelin.WL.Haltestellen
{
    /// <summary>
    /// Typ einer Linie gemäß der VOR-Codelist "ptLineTypes"
    /// </summary>
    public enum WlLinienTyp
    {
        Unbekannt = 0,
        [EnumCodeLongText("ptMetro", "U-Bahn")]
        UBahn = 1,
        [EnumCodeLongText("ptTram", "Straßenbahn")]
        Strassenbahn,
        [EnumCodeLongText("ptBusCity", "Bus")]
        Bus,
        [EnumCodeLongText("ptBusNight", "Nachtbus")]
        Nachtbus,
        [EnumCodeLongText("ptTramWLB", "Wiener Lokalbahn")]
        WienerLokalbahn,
        [EnumCodeLongText("ptTrainS", "S-Bahn")]
        SBahn,
        [EnumCodeLongText("ptBadner_Bahn", "Badener-Bahn")]
        BadenerBahn
    }
}
