/*
 * Start/stop contract that the NFC service contract builds on.
 */
namespace Prinevik.Mobile.Hardware.Services;

public interface IReader
{
    void StartListening();
    void StopListening();
}
