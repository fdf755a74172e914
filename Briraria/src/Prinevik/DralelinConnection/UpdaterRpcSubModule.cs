using System;
using Briraria;

namespace Prinevik.DralelinConnection
{
    /// <summary>
    /// Base class for updater modules; the IDralelinConnection overloads route to the abstract
    /// progress-notifier versions.
    /// </summary>
    public abstract class UpdaterRpcSubModule : IUpdaterSubModule
    {
        public abstract void Download(IProgressNotifier notifier);
        public abstract void Upload(IProgressNotifier notifier);
        public abstract void PostUpload(Exception? ex);
        public abstract bool PreUpload();

        public void Download(IDralelinConnection dralelinConnection)
        {
            // The cast throws InvalidCastException if the connection does not also implement
            // IProgressNotifier.
            this.Download((IProgressNotifier)dralelinConnection);
        }

        public void Upload(IDralelinConnection dralelin)
        {
            this.Upload((IProgressNotifier)dralelin);
        }
    }
}
