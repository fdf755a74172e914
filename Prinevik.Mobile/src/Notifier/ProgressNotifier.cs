/*
 * Reports progress and errors through events: NotifyProgress raises ProgressChanged with a name
 * and counts, and NotifyError raises ErrorOccurred with a message and exception. Nothing is raised
 * when there are no subscribers.
 */
using Briraria;
using Prinevik.DralelinConnection;
using ErrorEventHandler = Briraria.ErrorEventHandler;

namespace Prinevik.Mobile.Notifier;

public class ProgressChangedEventArgs : IProgressChangedEventArgs
{
    public string? InfoText { get; set; }
    public long Progress { get; set; }
    public long MaximumProgress { get; set; }
    /// <summary>
    /// Always false for every event this class raises.
    /// </summary>
    public bool AffectsTotalProgress => false;
    public ProgressChangedEventArgs(string name, int progress, int maximumProgress)
    {
        InfoText = name;
        Progress = progress;
        MaximumProgress = maximumProgress;

    }
}

public sealed class SimpleProgressNotifier : IProgressNotifier
{
    public event RelaxedEventHandler<IProgressChangedEventArgs>? ProgressChanged;
    public event EventHandler<ErrorEventHandler>? ErrorOccurred;

    public void NotifyError(string? message, Exception? ex)
    {
        ErrorOccurred?.Raise(this, new ErrorEventHandler(message, ex));
    }

    public void NotifyProgress(string name)
    {
        // Reports a step without counts as 0 of 1.
        NotifyProgress(name, 0, 1);
    }

    public void NotifyProgress(string name, int progress, int maximumProgress)
    {
        ProgressChanged?.Raise(this, new ProgressChangedEventArgs(name, progress, maximumProgress));
    }
}
