using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Enumeration der Message-Code für die jeweilige Antwort von Perdis
    /// </summary>
    public enum MessageCode
    {
        /// <summary>
        /// Erfolgsreiche Ausführung
        /// </summary>
        [EnumCodeLongText("OK", "Erfolgsreiche Ausführung")]
        Ok = 0,

        /// <summary>
        /// Unerwartete Fehlermeldung
        /// </summary>
        [EnumCodeLongText("Unexpected", "Unerwartete Fehlermeldung")]
        Unexpected = 1,

        /// <summary>
        /// Der angegebene Task-Id ist ungültig.
        /// </summary>
        [EnumCodeLongText("InvalidTaskId", "Der angegebene Task-Id ist ungültig.")]
        InvalidTaskId,

        /// <summary>
        /// Mitarbeiternummer wurde nicht angegeben
        /// </summary>
        [EnumCodeLongText("MissingEmployeeNo", "Mitarbeiternummer wurde nicht angegeben")]
        MissingEmployeeNo,

        /// <summary>
        /// Mitarbeiternummmer nicht gefunden
        /// </summary>
        [EnumCodeLongText("EmployeeNoNotFind", "Mitarbeiternummer nicht gefunden")]
        EmployeeNoNotFind,

        /// <summary>
        /// Es Fehlt Stücke zum Einfügen oder Ersetzen.
        /// </summary>
        [EnumCodeLongText("MissingActivities", "Es fehlt Stücke zum Einfügen oder Ersetzen.")]
        MissingActivities,

        /// <summary>
        /// Anfangs-Uhrzeit größer ist als Ende-Uhrzeit.
        /// </summary>
        [EnumCodeLongText("StartTimeGreaterEndtime", "Anfangs-Uhrzeit ist größer als Ende-Uhrzeit")]
        StartTimeGreaterEndtime,

        /// <summary>
        /// Es gibt eine Überschneidung zwischen der vorhandenen Mitarbeiter-Tätigkeit und der zusätzlichen Tätigkeit.
        /// </summary>
        [EnumCodeLongText("TimeOverlap", "Es gibt eine Überschneidung zwischen der vorhandenen Mitarbeiter-Tätigkeit und der zusätzlichen Tätigkeit.")]
        TimeOverlap,

        /// <summary>
        /// Tätigkeitsart fehlt
        /// </summary>
        [EnumCodeLongText("MissingActivitytype", "Tätigkeitsart fehlt")]
        MissingActivitytype,

        /// <summary>
        /// Ungültige Nummer der Tätigkeitsart
        /// </summary>
        [EnumCodeLongText("InvalidActivitytype", "Ungültige Nummer des Tätigkeitsarts")]
        InvalidActivitytype,

        /// <summary>
        /// Ungültige Nummer des Ortsanfangs
        /// </summary>
        [EnumCodeLongText("InvalidStartPlace", "Ungültige Nummer des Ortsanfangs")]
        InvalidStartPlace,

        /// <summary>
        /// Ungültige Nummer des Ortsendes
        /// </summary>
        [EnumCodeLongText("InvalidEndPlace", "Ungültige Nummer des Ortsendes")]
        InvalidEndPlace,

        /// <summary>
        /// Ungültige Kostenstelle
        /// </summary>
        [EnumCodeLongText("InvalidCostCenter", "Ungültige Kostenstelle")]
        InvalidCostCenter,

        /// <summary>
        /// Dem Mitarbeiter mit der angegebenen Mitarbeiternummer ist kein Dienst zugeordnet
        /// </summary>
        [EnumCodeLongText("EmployeeActivityReportNotExist", "Dem Mitarbeiter mit der angegebenen Mitarbeiternummer ist kein Dienst zugeordnet")]
        EmployeeActivityReportNotExist,

        /// <summary>
        /// Dienst ist nicht modifiziert
        /// </summary>
        [EnumCodeLongText("TaskNotModified", "Dienst ist nicht modifiziert")]
        TaskNotModified,

        /// <summary>
        /// Dienst ist nicht gefunden
        /// </summary>
        [EnumCodeLongText("TaskNotFound", "Dienst ist nicht gefunden")]
        TaskNotFound,

        /// <summary>
        /// Dienststücke sind nicht gefunden
        /// </summary>
        [EnumCodeLongText("TaskSpellsNoDefined", "Dienststücke sind nicht gefunden")]
        TaskSpellsNoDefined,

        /// <summary>
        /// Lücke zwischen Dienststücke
        /// </summary>
        [EnumCodeLongText("TimeGapAvailable", "Lücke zwischen Dienststücke")]
        TimeGapAvailable,

        /// <summary>
        /// Verstoss gegen Pausenregel
        /// </summary>
        [EnumCodeLongText("BreakRuleViolation", "Verstoss gegen Pausenregel")]
        BreakRuleViolation,

        /// <summary>
        /// Es kommt zu Ruhezeitverstößen bei der Zuteilung der Tätigkeit.
        /// </summary>
        [EnumCodeLongText("RestTimeViolation", "Es kommt zu Ruhezeitverstößen bei der Zuteilung der Tätigkeit.")]
        RestTimeViolation,

        /// <summary>
        /// Konto Über/Unterlauf: Wenn für ein Konto einer Tätigkeit ein Grenzwert definiert ist und durch die Zuteilung der zusätzlichen Tätigkeit dieser Grenzwert nach unten oder nach oben überschritten wird.
        /// </summary>
        [EnumCodeLongText("OverOrUnderflowAccount", "Konto Über/Unterlauf: Wenn für ein Konto einer Tätigkeit ein Grenzwert definiert ist und durch die Zuteilung der zusätzlichen Tätigkeit dieser Grenzwert nach unten oder nach oben überschritten wird.")]
        OverOrUnderflowAccount,

        /// <summary>
        /// Der Mitarbeiter hat einen Verfügungsdienst. Die Aktion kann nicht durchgeführt werden.
        /// </summary>
        [EnumCodeLongText("SpareDutyNotPermitted", "Der Mitarbeiter hat einen Verfügungsdienst. Die Aktion kann nicht durchgeführt werden.")]
        SpareDutyNotPermitted,

        /// <summary>
        /// Es gibt eine Überschneidung zwischen der Abwesenheit des Mitarbeiters und der Tätigkeit, die ihm zugewiesen werden soll.
        /// </summary>
        [EnumCodeLongText("OverlapWithAbsences", "Es gibt eine Überschneidung zwischen der Abwesenheit des Mitarbeiters und der Tätigkeit, die ihm zugewiesen werden soll.")]
        OverlapWithAbsences,

        /// <summary>
        /// Es konnte keine Zuteilungsart ermittelt werden.
        /// </summary>
        [EnumCodeLongText("MissingAssignmentType", "Es konnte keine Zuteilungsart ermittelt werden.")]
        MissingAssignmentType,

        /// <summary>
        /// Das Recht auf die Zuteilungsart fehlt.
        /// </summary>
        [EnumCodeLongText("NoAccessForAssignmentType", "Das Recht auf die Zuteilungsart fehlt.")]
        NoAccessForAssignmentType,

        /// <summary>
        /// Der Weg zur Pause nach Auftrag überschneidet sich mit Dienstende.
        /// </summary>
        [EnumCodeLongText("BreakWayTimeOverlapDutyEndTime", "Der Weg zur Pause nach Auftrag überschneidet sich mit Dienstende.")]
        BreakWayTimeOverlapDutyEndTime,

        /// <summary>
        /// Weg zur Pause konnte nicht eingetragen werden.
        /// </summary>
        [EnumCodeLongText("InsertingBreakWayTimeNotPossible", "Weg zur Pause konnte nicht eingetragen werden.")]
        InsertingBreakWayTimeNotPossible,

        /// <summary>
        /// Pause konnte nicht eingefügt werden.
        /// </summary>
        [EnumCodeLongText("InsertingBreakTimeNotPossible", "Pause konnte nicht eingefügt werden.")]
        InsertingBreakTimeNotPossible,

        /// <summary>
        /// Der Weg zur Pause vor Auftrag überschneidet sich mit Dienstbeginn.
        /// </summary>
        [EnumCodeLongText("BreakWayTimeOverlapDutyStartTime", "Der Weg zur Pause vor Auftrag überschneidet sich mit Dienstbeginn.")]
        BreakWayTimeOverlapDutyStartTime,

        /// <summary>
        /// Der Mitarbeiter hat nicht die passenden Qualifikationen für die Ausführung der Tätigkeit.
        /// </summary>
        [EnumCodeLongText("EmployeeNotSufficientlyQualified", "Der Mitarbeiter hat nicht die passenden Qualifikationen für die Ausführung der Tätigkeit.")]
        EmployeeNotSufficientlyQualified,
    }
}
