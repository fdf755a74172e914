namespace Dralelin.Modules.Protection
{
    /// <summary>
    /// Enumeration der Typen von dateiprüfenden Engines
    /// </summary>
    public enum FileScanEngineType
    {
        /// <summary>
        /// Unbekannte Engine
        /// </summary>
        Unknown,
        /// <summary>
        /// ESET Engine
        /// </summary>
        ESET,

        /// <summary>
        /// Windows Defender/Security von Microsoft
        /// </summary>
        WindowsDefender
    }
}
