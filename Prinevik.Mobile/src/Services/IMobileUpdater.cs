/*
 * Adds a finish event and a start call that returns a success flag and a message.
 */
using Prinevik.Services.Interfaces;

namespace Prinevik.Mobile.Services
{
    public interface IMobileUpdater : IFileProgress
    {
        event EventHandler UpdateFinished;
        Task<(bool IsOk, string Message)> StartUpdaterWithAccount(bool isUpdaterVisible = true);
    }
}
