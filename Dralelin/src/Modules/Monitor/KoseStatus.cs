namespace Dralelin.Modules.Monitor
{
    using Dralelin.Modules.VdvKa.Kose;
    using System.Xml.Serialization;

    /// <summary>
    /// Stellt den gesamten Status des Monitors anhand des KOSE-Daemon dar.
    /// </summary>
    [System.Serializable]
    public sealed class KoseStatus
    {
        /// <summary>
        /// Gets or sets the Mode
        /// </summary>
        [XmlAttribute]
        public KoseModus Modus { get; set; }

        /// <summary>
        /// Gets or sets all connected adapters
        /// </summary>
        [XmlElement]
        public IonAdapterStatus[] Adapters { get; set; }
    }
}
