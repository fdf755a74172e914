namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App
{
    /// <summary>
    /// Generische Konfigurationsklasse für Feature-Konfigurationen im Kontext der Abo-Online-App
    /// </summary>
    public interface IAboOnlineAppFeatureConfig
    {
        /// <summary>
        /// Die MindestApiVersion, die benötigt wird, um das Feature nutzen zu können
        /// </summary>
        int AboOnlineAppMindestApiVersion { get; set; }

        /// <summary>
        /// Der Text des Kündigungsgrunds, sofern eine separate Kündigung möglich sein soll
        /// </summary>
        string KuendigungsGrund { get; set; }
    }
}
