namespace Prinevik.Mobile.Hardware;

/// <summary>
/// Interface for a Reader.
/// </summary>
public interface IReader
{
    /// <summary>
    /// Start waiting for a new tag.
    /// </summary>
    void StartWaitingForTag();

    /// <summary>
    /// Stops waiting for a new tag.
    /// </summary>
    void StopWaitingForTag();
}
