namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Mini-Interface für die Dralelin-Diagnostics-Implementierung
    /// </summary>
    public interface IDralelinDiagnostics
    {
        /// <summary>
        /// TotalGcMemory beim letzten Measurement
        /// </summary>
        long LastTotalGcMemory { get; set; }

        /// <summary>
        /// Aktueller Wert für TotalGcMemory
        /// </summary>
        long TotalGcMemory { get; }

        /// <summary>
        /// Startet periodische Logs im angegebenen Intervall (in Millisekunden)
        /// </summary>
        /// <param name="logInterval"></param>
        void StartLogging(int logInterval = 10_000);

        /// <summary>
        /// Stoppt die Logs
        /// </summary>
        void StopLogging();

        /// <summary>
        /// Gibt einen Diagnostics-Bericht aus
        /// </summary>
        /// <returns></returns>
        string GetReport();

        /// <summary>
        /// Gibt einen Diagnostics-Bericht im Log aus
        /// </summary>
        /// <param name="writeLog"></param>
        /// <param name="header"></param>
        void LogReport(bool writeLog, string? header = null);
    }
}
