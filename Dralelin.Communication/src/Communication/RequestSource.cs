namespace Dralelin.Communication.Communication
{
    /// <summary>
    ///     Enumeration, welche die Dienste definiert, die Atriumanfragen senden können, die jeweiligen Kennungen müssen auch im Upload-Server bekannt sein.
    /// </summary>
    public enum RequestSource
    {
        /// <summary>
        ///     Ein unbekannter Dienst hat diese Anfrage gesendet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///     Die Anfrage kommt vom Atriumclient.
        /// </summary>
        DralelinClient = 1,

        /// <summary>
        ///     Die Anfrage kommt von der Mt-Anwendung.
        /// </summary>
        MT = 2,

        /// <summary>
        ///     Die Anfrage kommt von einem 3rd-Party Dienst welcher eine /api implementiert.
        /// </summary>
        /// <remarks>
        /// Wird verwendet von: aworkflow, statistic3, ipv-app, logmonitoringenvironment
        /// </remarks>
        API = 3
    }
}
