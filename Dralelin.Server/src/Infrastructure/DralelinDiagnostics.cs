/*
 * Reports managed heap size and its change since the previous report, to trace output and to the
 * log. StartLogging hands a callback to TimerHelper.StartIn, and that callback calls LogReport.
 * LogReport calls StartLogging again while isStarted holds, so StopLogging stops the chain by
 * clearing the flag. Every report forces garbage collection and moves LastTotalGcMemory forward.
 */
using Briraria;
using Briraria.Diagnostics;
using System;
using System.Diagnostics;
using System.Globalization;

namespace Dralelin.Infrastructure;

public sealed class DralelinDiagnostics : IDralelinDiagnostics
{
    private const int DefaultLogInterval = 10000;

    private bool isStarted;


    private int logCounter;
    private readonly bool writeTrace;

    public DralelinDiagnostics(bool writeTrace = false)
    {
        this.writeTrace = writeTrace;
    }

    public long TotalGcMemory => GC.GetTotalMemory(forceFullCollection: true);

    public long LastTotalGcMemory { get; set; }

    public void StartLogging(int logInterval = DefaultLogInterval)
    {
        isStarted = true;

        TimerHelper.StartIn(logInterval, () =>
        {
            var writeLog = false;

            // The counter climbs from 1 to 6; on the sixth callback it sets writeLog and resets,
            // so the log gets every sixth report while trace, if enabled, gets every one.
            if (++logCounter > 5)
            {
                writeLog = true;
                logCounter = 0;
            }

            LogReport(writeLog);
        });
    }

    public void StopLogging()
    {
        isStarted = false;
    }

    public string GetReport()
    {
        GC.Collect();

        var totalGcMemory = TotalGcMemory;
        // Example: a previous value of 1,000,000 bytes and a current value of 1,200,000 gives Diff
        // 200.000 in German grouping. The first call compares against 0.
        var diffTotalGcMem = totalGcMemory - LastTotalGcMemory;

        LastTotalGcMemory = totalGcMemory;

        return "TotalGcMem: " + FormatLong(totalGcMemory) + " ... Diff: " + FormatLong(diffTotalGcMem);
    }

    public void LogReport(bool writeLog, string? header = null)
    {
        if (header == null)
        {
            if (writeTrace)
                Trace.WriteLine($"### DIAGS: {DateTime.Now:dd.MM:yyy HH:mm:ss} - {GetReport()}");

            // GetReport runs a second time here, so when tracing is on this Diff covers only the
            // interval since the trace report just above.
            if (writeLog)
                Log.Info("### DIAGS: " + GetReport());

            // Re-arms with DefaultLogInterval, not with the interval first passed to StartLogging.
            if (isStarted)
                StartLogging(DefaultLogInterval);
        }
        else
        {
            Log.Info($"\n========== DralelinDiags ================== {header}\n{GetReport()}==========================================\n");
        }
    }

    private static string FormatLong(long number)
    {
        return number.ToString("#,#", new CultureInfo("de-DE"));
    }

    #region Class data
    
    private static readonly ILog Log = LogManager.GetLog(typeof(DralelinDiagnostics));

    #endregion
}
