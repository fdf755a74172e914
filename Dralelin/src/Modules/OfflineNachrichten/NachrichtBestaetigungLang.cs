/*
 * Read model for a message confirmation that carries the message subject and the user name as text
 * instead of only ids, plus a display text for its status.
 */
using Briraria;

namespace Dralelin.Modules.OfflineNachrichten;

public sealed class NachrichtBestaetigungLang
{
    public int NachrichtbestaetigungId { get; set; }

    public int OfflineNachrichtId { get; set; }

    public string OfflineNachrichtBetreff { get; set; }

    public string BenutzerName { get; set; }

    public NachrichtBestaetigungStatus Status { get; set; }

    /// <summary>
    /// Long text for the current status from the Briraria enum text lookup, recomputed on every
    /// read.
    /// </summary>
    public string StatusFormatiert => Enum<NachrichtBestaetigungStatus>.GetLongText(Status);
}
