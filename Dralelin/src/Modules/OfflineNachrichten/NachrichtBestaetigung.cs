/*
 * Holds one confirmation record that links an offline message to an account and stores its
 * confirmation status.
 */
namespace Dralelin.Modules.OfflineNachrichten;

public sealed class NachrichtBestaetigung
{
    public int NachrichtBestaetigungId { get; set; }

    public int OfflineNachrichtId { get; set; }

    public int AccountId { get; set; }

    public NachrichtBestaetigungStatus Status { get; set; }
}
