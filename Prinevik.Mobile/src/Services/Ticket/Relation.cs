namespace Prinevik.Mobile.Services.Ticket;

/// <summary>
/// Route text and tariff areas printed on a ticket.
/// </summary>
public sealed class Relation
{
    /// <summary>
    /// Relation: z.B. :München_Hbf - Direkt: München_Ost
    /// so wie im Demo Android Client
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Tarifgebiet des Startortes
    /// </summary>
    public string? StartTarifgebiet { get; set; }

    /// <summary>
    /// Tarifgebiet des Ziels
    /// </summary>
    public string? ZielTarifgebiet { get; set; }

    /// <summary>
    /// Name des Starttarifgebietes
    /// </summary>
    public string? StartTarifgebietName { get; set; }
    
    /// <summary>
    /// Name des ZielTarifgebietes
    /// </summary>
    public string? ZielTarifgebietName { get; set; }

    /// <summary>
    /// Start-und Zielname falls bekannt
    /// Start-Ziel-Name:
    /// 1) Wenn sowohl der Start als auch das Ziel bekannt sind:
    /// "Startort - Zielort".
    /// Ist weder der Startort noch das Ziel bekannt, wird kein Start-Ziel-Name am Ticket dargestellt.
    /// </summary>
    public string? StartZielName { get; set; }
}
