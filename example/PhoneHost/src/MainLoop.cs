// The phone's stand-in: its main (UI) thread. One thread runs a queue of work; MAUI's Dispatcher, MainThread and
// the thread's SynchronizationContext (so awaits in the app come back to it) all post into that queue.
using Microsoft.Maui.Dispatching;

namespace PhoneHost;

public sealed class MainLoop : SynchronizationContext, IDispatcher, IDispatcherProvider
{
    readonly Queue<(Action Work, bool Tick)> queue = new();
    readonly Thread thread;
    bool running;
    int pendingOperations;
    DateTime lastActivity = DateTime.UtcNow;

    public MainLoop()
    {
        thread = new Thread(Run) { IsBackground = true, Name = "phone main thread" };
        thread.Start();
    }

    /// <summary>Unhandled exceptions of the app's work (they would end the app on a phone), printed and kept.</summary>
    public List<Exception> Errors { get; } = new();

    public bool IsMainThread => Thread.CurrentThread == thread;

    public void Post(Action work, bool tick = false)
    {
        lock (queue)
        {
            queue.Enqueue((work, tick));
            if (!tick) lastActivity = DateTime.UtcNow;
            Monitor.Pulse(queue);
        }
    }

    void Run()
    {
        SetSynchronizationContext(this);
        while (true)
        {
            (Action Work, bool Tick) item;
            lock (queue)
            {
                while (queue.Count == 0) Monitor.Wait(queue);
                item = queue.Dequeue();
                running = true;
            }
            try { item.Work(); }
            catch (Exception e)
            {
                Errors.Add(e);
                Console.Error.WriteLine("unhandled: " + e);
            }
            lock (queue)
            {
                running = false;
                if (!item.Tick) lastActivity = DateTime.UtcNow;
            }
        }
    }

    /// <summary>Runs the function on the main thread and hands back its task.</summary>
    public Task<T> Invoke<T>(Func<Task<T>> function)
    {
        if (IsMainThread) return function();
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Post(async () =>
        {
            try { done.SetResult(await function()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task;
    }

    public T Invoke<T>(Func<T> function) => IsMainThread ? function() : Invoke(() => Task.FromResult(function())).GetAwaiter().GetResult();

    /// <summary>
    /// Waits until the queue is empty and nothing new came for `quiet` (or `busyQuiet` while an async void method of
    /// the app, e.g. a command or OnStart, has not finished); returns after `limit` at the latest.
    /// </summary>
    public async Task WaitIdle(TimeSpan quiet, TimeSpan busyQuiet, TimeSpan limit)
    {
        var end = DateTime.UtcNow + limit;
        while (DateTime.UtcNow < end)
        {
            await Task.Delay(20);
            lock (queue)
            {
                var still = DateTime.UtcNow - lastActivity;
                if (queue.Count == 0 && !running && still >= (pendingOperations > 0 ? busyQuiet : quiet)) return;
            }
        }
    }

    // SynchronizationContext: awaits and async void methods on the main thread
    public override void Post(SendOrPostCallback d, object? state) => Post(() => d(state));

    public override void Send(SendOrPostCallback d, object? state) => Invoke(() => { d(state); return true; });

    public override SynchronizationContext CreateCopy() => this;

    public override void OperationStarted() => Interlocked.Increment(ref pendingOperations);

    public override void OperationCompleted() => Interlocked.Decrement(ref pendingOperations);

    // IDispatcher / IDispatcherProvider: one dispatcher, the main thread's, for every thread
    public IDispatcher? GetForCurrentThread() => this;

    public bool IsDispatchRequired => !IsMainThread;

    public bool Dispatch(Action action)
    {
        Post(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Post(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer(this);

    sealed class Timer(MainLoop loop) : IDispatcherTimer
    {
        System.Threading.Timer? timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler? Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(_ => loop.Post(() =>
            {
                if (timer == null) return;
                if (!IsRepeating) Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }, tick: true), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
