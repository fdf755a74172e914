using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Result eines Massenlaufs
/// </summary>
public sealed class MassenlaufResult
{
    /// <summary>
    /// Backing field. The getter creates the list on first read, so callers never see null even
    /// after null was assigned.
    /// </summary>
    private List<MassenlaufZeile> massenlaufZeilen;

    /// <summary>
    /// Result-Zeilen
    /// </summary>
    public List<MassenlaufZeile> MassenlaufZeilen
    {
        get => massenlaufZeilen ??= new List<MassenlaufZeile>();
        set => massenlaufZeilen = value;
    }

    private List<MassenlaufLog> massenlaufLogs;

    /// <summary>
    /// Log, welches der Massenlauf produziert hat
    /// </summary>
    public List<MassenlaufLog> MassenlaufLogs
    {
        // Creating the list lazily is not thread-safe. The lock in Log only protects Add after the
        // list exists.
        get => massenlaufLogs ??= new List<MassenlaufLog>();
        set => massenlaufLogs = value;
    }

    /// <summary>
    /// Sind alle MassenlaufZeilen durchgelaufen?
    /// </summary>
    [XmlIgnore]
    public bool AlleZeilenErfolgreich => MassenlaufZeilen?.All(zeile => zeile.Status == MassenlaufZeileStatus.Erfolgreich) ?? false;

    /// <summary>
    /// Wraps a failure as a single failed row, keeping the exception's message and stack trace when
    /// there is one.
    /// </summary>
    public static MassenlaufResult CreateErrorResult(string message, Exception exception = null)
    {
        return new MassenlaufResult
        {
            MassenlaufZeilen = new List<MassenlaufZeile>
            {
                new()
                {
                    // A Fehlerhaft row makes AlleZeilenErfolgreich false.
                    Status = MassenlaufZeileStatus.Fehlerhaft,
                    StatusMessage = message,
                    ExceptionText = exception?.Message,
                    StackTrace = exception?.StackTrace,
                }
            }
        };
    }

    /// <summary>
    /// Failed one-row result for a run started without its required parameters; the same text goes
    /// into both message fields.
    /// </summary>
    public static MassenlaufResult CreateMissingParameterErrorResult()
    {
        return new MassenlaufResult
        {
            MassenlaufZeilen = new List<MassenlaufZeile>
            {
                new()
                {
                    Status = MassenlaufZeileStatus.Fehlerhaft,
                    StatusMessage = "Notwendige Parameter nicht übergeben",
                    ExceptionText = "Notwendige Parameter nicht übergeben"
                }
            }
        };
    }

    /// <summary>
    /// Erzeugt ein Massenlaufergebnis, wenn keine Daten für den Lauf vorhanden sind
    /// </summary>
    public static MassenlaufResult CreateEmptyResult(string message = null)
    {
        return new MassenlaufResult
        {
            MassenlaufZeilen = new List<MassenlaufZeile>
            {
                new()
                {
                    // An empty run is reported as one successful row, so AlleZeilenErfolgreich
                    // stays true.
                    Status = MassenlaufZeileStatus.Erfolgreich,
                    StatusMessage = message ?? "Keine Daten für die Verarbeitung gefunden.",
                }
            }
        };
    }

    /// <summary>
    /// Hilfsmethode um einen Log Eintrag zu erstellen.
    /// </summary>
    public void LogInfo(string text) => Log(text, MassenlaufLogStatus.Info);

    /// <summary>
    /// Hilfsmethode um einen Log Eintrag zu erstellen.
    /// </summary>
    public void LogWarning(string text) => Log(text, MassenlaufLogStatus.Warning);

    /// <summary>
    /// Hilfsmethode um einen Log Eintrag zu erstellen.
    /// </summary>
    public void LogError(string text) => Log(text, MassenlaufLogStatus.Error);

    /// <summary>
    /// Hilfsmethode um einen Log Eintrag zu erstellen.
    /// </summary>
    public void Log(string text, MassenlaufLogStatus status)
    {
        // Locks on the list itself so parallel workers can log into one result. Text longer than
        // 2000 characters is cut to fit the column length of MassenlaufLog.Text, and null text
        // throws.
        lock (MassenlaufLogs)
        {
            var log = new MassenlaufLog
            {
                Status = status,
                Erzeugungszeit = DateTime.Now,
                Text = (text.Length <= 2000) ? text : text[..2000],
            };
            MassenlaufLogs.Add(log);
        }
    }
}
