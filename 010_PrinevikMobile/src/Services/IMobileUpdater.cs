using Prinevik.Services.Interfaces;

namespace Prinevik.Mobile.Services
{
    public interface IMobileUpdater : IFileProgress
    {
        event EventHandler UpdateFinished;
        /// <summary>
        /// The result pairs a success flag with a message for the user.
        /// </summary>
        Task<(bool succesful, string message)> StartUpdaterWithAccount(bool isUpdaterVisible = true);
    }
}
