/*
 * Tracks the import state of an EBE record. Unvollstaendig is 0, so an unset value reads as
 * incomplete.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.EBE;

public enum EbeVorfallImportStatus
{
    [EnumCodeLongText("U", "Unvollständig")]
    Unvollstaendig,

    [EnumCodeLongText("A", "Abgeschlossen, Schichtende empfangen")]
    AbgeschlossenSchichtEndeEmpfangen,

    [EnumCodeLongText("F", "Fehler bei automatischer Übernahme")]
    FehlerBeiAutomatischerUebernahme
}
