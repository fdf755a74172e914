namespace Dralelin.Modules.SamServer
{
    /// <summary>
    /// Aufzählung der Resultate des SAM-Servers
    /// </summary>
    public enum SamRequestStatus
    {
        /// <summary>
        /// Verarbeitung OK
        /// </summary>
        OK = 0,

        /// <summary>
        /// Fehler bei der Anfrage
        /// </summary>
        Error = 100,       //Shared Status        

        /// <summary>
        /// Ungültige Session
        /// </summary>
        InvalidSession = 110,      //SAM

        /// <summary>
        /// Kein SAM in Slot verfügbar
        /// </summary>
        NoSamAvailabe = 120,       //SAM

        /// <summary>
        /// Nicht unterstütztes Kommando
        /// </summary>
        InvalidCommand = 200,      //Remote

        /// <summary>
        /// Kommando nicht akzeptiert
        /// </summary>
        CommandNotAllowed = 210    //Sam Apdu's nicht akzeptiert bei Barcode Signierung
    }
}
