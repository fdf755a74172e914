/*
 * Tracks the download of one file. Each chunk read is passed to Update, which adds up the bytes.
 * About once per second it works out the speed and remaining time and pushes them to the
 * MobileUpdater. Separately, it raises the progress event at most every 500 ms. Start must run
 * before Update, because it creates both stopwatches that Update reads.
 */
using System;
using System.Diagnostics;
using Dralelin.Communication;
using Briraria;
using Prinevik.DralelinConnection;

namespace Prinevik.Mobile.Services.Updater.Services;

public class RpcDownloadProgressTracker
{
    private readonly RelaxedEventHandler<FileProgressChangedEventArgs> fileProgressChangedEvent;
    private readonly FileProgressChangedEventArgs progressInfo;

    /// <summary>
    /// Bytes read since the last per-second sample. It is reset after each speed calculation.
    /// </summary>
    private long deltaBytes;
    private long totalBytesTransfered;

    private DateTime startTime;
    private Stopwatch sw;
    private Stopwatch swRefresh;

    public RpcDownloadProgressTracker(ImportFileInfo updateFileInfo, RelaxedEventHandler<FileProgressChangedEventArgs> fileProgressChangedEvent)
    {
        progressInfo = new FileProgressChangedEventArgs();
        progressInfo.FileName = updateFileInfo.Name;
        progressInfo.FileSize = updateFileInfo.DralelinSize;

        this.fileProgressChangedEvent = fileProgressChangedEvent;
    }

    public void Start()
    {
        sw = new Stopwatch();
        swRefresh = new Stopwatch();

        sw.Start();
        swRefresh.Start();

        startTime = DateTime.UtcNow;
    }

    public void Update(int bytesRead, MobileUpdater updater)
    {
        deltaBytes += bytesRead;
        totalBytesTransfered += bytesRead;

        if (sw.ElapsedMilliseconds >= 1000) //if at least the last second is complete
        {
            DateTime timeNow = DateTime.UtcNow;

            // Speed over the actual sampling window. For example, 250000 bytes over 1250 ms gives
            // 250000*1000/1250 = 200000 bytes per second.
            progressInfo.SpeedInBytesPerSecond = (int)Math.Ceiling(deltaBytes * 1000 / (double)sw.ElapsedMilliseconds);
            if (totalBytesTransfered > 0)
            {
                long remainingBytes = progressInfo.FileSize - totalBytesTransfered;
                double elapsedSeconds = (timeNow - startTime).TotalSeconds;
                // Projects the average rate since Start onto the bytes still missing. For example,
                // a 10000000 byte file with 2000000 bytes done after 10 s gives 8000000*10/2000000
                // = 40 s left.
                long secondsLeft = (long)(remainingBytes * elapsedSeconds) / totalBytesTransfered;
                progressInfo.TimeLeft = TimeSpan.FromSeconds(secondsLeft);
            }

            // Only the Minutes and Seconds parts of TimeLeft go into the text. 200000 B/s with 40
            // s left reads "200 KB/s - 0:40 verbleibend".
            string remainingTimeText = $"{progressInfo.SpeedInBytesPerSecond / 1000} KB/s - {progressInfo.TimeLeft.Minutes}:{progressInfo.TimeLeft.Seconds.ToString("D2")} verbleibend";

            // Progress as a fraction of the file size, for example 2000000/10000000 = 0.2.
            updater.FileProgress = totalBytesTransfered / (double)progressInfo.FileSize;
            updater.RemainingTimeTracker = remainingTimeText;
            deltaBytes = 0;
            sw.Restart();
        }

        // This throttle runs independently of the one-second sample, so events can carry a byte
        // count newer than the shown speed.
        if (swRefresh.ElapsedMilliseconds > 500) //limit events to one per 500 ms
        {
            progressInfo.BytesCompleted = totalBytesTransfered;
            RaiseProgressChangedEvent(progressInfo);
            swRefresh.Restart();
        }
    }

    public void Stop()
    {
        sw.Stop();
        swRefresh.Stop();
    }

    private void RaiseProgressChangedEvent(FileProgressChangedEventArgs prog)
    {
        fileProgressChangedEvent.Raise(this, prog);
    }
}
