namespace Dralelin.Modules.SamServer
{
    /// <summary>
    /// Aufzählung der Varianten des SAM-Servers. 
    /// </summary>
    public enum SamServerVariante
    {
        /// <summary>
        /// Kein SAM vorhanden
        /// </summary>
        None,

        /// <summary>
        /// Zustandsorientierte Datenübertragung
        /// </summary>
        Stateful,

        /// <summary>
        /// Datenübertragung mit Barcodesignierung
        /// </summary>
        BarcodeSignierung,

        /// <summary>
        /// PRIRITO-Spezifische Datenübertragung.
        /// Der SAM-Server unterstützt das "alte" PDU-Interface, das von der PRIRITO verwendet wird.
        /// </summary>
        PriritoSpezifisch
    }
}
