namespace Dralelin.Modules.SamServer
{
    /// <summary>
    /// Schnittstelle für die Konfiguration des SAM-Servers
    /// </summary>
    public interface ISamServerFeatureConfig
    {
        /// <summary>
        /// Variante des SAM-Servers
        /// </summary>
        SamServerVariante Variante { get; }

        /// <summary>
        /// Gibt an, ob die SAMs gegen die Sperrliste geprüft werden
        /// </summary>
        bool PruefeSamGegenSperrliste { get; }

        /// <summary>
        /// Gibt an, ob die Druckansicht aktiv ist
        /// </summary>
        bool DruckAnsichtEnabled { get; set; }
    }
}
