namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App
{
    /// <summary>
    /// Metadaten für Abo-Online-App Domain-Objekte und -Logik
    /// </summary>
    public static class AboOnlineAppMetadata
    {
        /// <summary>
        /// Aktuelle API Version für Abo-Online-App
        /// </summary>
        public const int ApiVersion = 8;

        /// <summary>
        /// Die technisch zwingende Mindest-API-Version - Diese Mindest-API-Version ist allgemeingültig und darf unter keinen Umständen unterschritten werden, sonst ergeben sich Sicherheitslücken o.ä.
        /// </summary>
        public const int MindestMindestApiVersion = 0;
    }
}
