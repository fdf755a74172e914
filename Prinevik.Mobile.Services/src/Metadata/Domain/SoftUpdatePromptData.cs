namespace Prinevik.Mobile.Services.Metadata.Domain;

/// <summary>
/// Saved state of the soft update prompt.
/// </summary>
public sealed class SoftUpdatePromptData
{
    /// <summary>
    /// Gibt den letzten Aufrufzeitpunkt des Update-Popup an, um nicht zu oft zu nerven
    /// </summary>
    public DateTime LastPromptDate { get; set; }
}
