/*
 * Declares progress and error reporting: ProgressChanged and ErrorOccurred events, plus Notify
 * methods that take a name, int progress counts, or a message and exception.
 */
using Briraria;

namespace Prinevik.DralelinConnection;

public interface IProgressNotifier
{
    event RelaxedEventHandler<IProgressChangedEventArgs> ProgressChanged;
    event EventHandler<Briraria.ErrorEventHandler> ErrorOccurred;
    void NotifyProgress(String name);
    void NotifyProgress(String name, Int32 progress, Int32 maximumProgress);
    void NotifyError(String message, Exception ex);
}
