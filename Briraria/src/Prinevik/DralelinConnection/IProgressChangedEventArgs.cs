/*
 * Progress report data: info text, current and maximum progress as longs, and whether it counts
 * toward total progress.
 */
namespace Prinevik.DralelinConnection;

public interface IProgressChangedEventArgs
{
    string InfoText { get; }
    long MaximumProgress { get; }
    long Progress { get; }
    bool AffectsTotalProgress { get; }
}
