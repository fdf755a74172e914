/*
 * Runs an action on the thread pool and folds overlapping requests into one run.
 */
using Briraria.Diagnostics;
using System;
using System.Threading.Tasks;
using Briraria;


namespace Dralelin.Infrastructure;
public sealed class SingleActionDispatcher
{
    #region Class data

    private static readonly ILog Log = LogManager.GetLog(typeof(SingleActionDispatcher));

    #endregion

    private readonly object lockObject = new();
    private Lazy<Task>? lazyActionTask;

    public Task ExecuteSingleActionAsync(Action action)
    {
        lock (lockObject)
        {
            // While the current task is unfinished, callers get that same task and their own
            // action is ignored. Only after it completes does a call start a new run with its
            // action.
            if (lazyActionTask == null || lazyActionTask.Value.IsCompleted)
                lazyActionTask = new(() => ExecuteAction(action));
        }

        return lazyActionTask.Value;
    }

    private Task ExecuteAction(Action action)
    {
        return Task.Run(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the returned task does not fault
                // because of the action.
                Log.Error("Fehler beim Ausführen der Action", e);
            }
        });
    }
}
