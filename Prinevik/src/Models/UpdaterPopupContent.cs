namespace Prinevik.Models;

/// <summary>
/// What the updater shows: a message, the remaining time, the overall progress (0 to 1) and the
/// current file's progress (0 to 100).
/// </summary>
public sealed class UpdaterPopupContent(string message, string remainingTimeTracker, double overallProgress, double fileProgress)
{
    public string Message { get; } = message;

    public string RemainingTimeTracker { get; } = remainingTimeTracker;

    public double OverallProgress { get; } = overallProgress;

    public double FileProgress { get; } = fileProgress;
}
