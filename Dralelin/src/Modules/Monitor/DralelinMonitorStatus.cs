namespace Dralelin.Modules.Monitor
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Kapselt verschiedene Statusinformationen sowie Rollen und laufende Terminalprozesse.
    /// </summary>
    [XmlRoot("STATUS")]
    [System.Serializable]
    public sealed class DralelinMonitorStatus
    {
        /// <summary>
        /// Gets or sets the CustomerName.
        /// </summary>
        [XmlAttribute]
        public string Kunde { get; set; }

        /// <summary>
        /// Gets or sets the StatusMessage.
        /// </summary>
        [XmlAttribute]
        public string StatusZeile { get; set; }

        /// <summary>
        /// Gets or sets the ConnectedUser.
        /// </summary>
        [XmlElement("USER")]
        public string ConnectedUser { get; set; }

        /// <summary>
        /// Gets or sets the Roles.
        /// </summary>
        [XmlElement("ROLES")]
        public List<string> Roles { get; set; }

        /// <summary>
        /// Gets or sets the Freigabe Terminals.
        /// </summary>
        [XmlElement("MTSTATUS")]
        public List<TerminalStatus> Terminals { get; set; }

        /// <summary>
        /// Gets or sets a Liste der bereitgestellten Verfügbaren Downloads
        /// </summary>
        [XmlElement("FILESTATUS")]
        public List<FileStatus> Files { get; set; }

        /// <summary>
        /// Gets or sets the background tasks
        /// </summary>
        [XmlElement("GENERATORSTATUS")]
        public List<GenStatus> GenStatus { get; set; }

        /// <summary>
        /// Gets or sets the KOSE daemon status
        /// </summary>
        [XmlElement("KOSESTATUS")]
        public KoseStatus KoseStatus { get; set; }

        /// <summary>
        /// Gets a value indicating whether or not this instance should ignore any of
        /// the monitor requests
        /// </summary>
        [XmlAttribute]
        public bool IsIgnoreRequests { get; set; }

        /// <summary>
        /// Each entry is written as its own SIMO element, without a wrapping container element.
        /// </summary>
        [XmlElement("SIMO")]
        public List<SystemMonitorStatus> SystemInfraMonitoring { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DralelinMonitorStatus"/> class.
        /// </summary>
        public DralelinMonitorStatus()
        {
            // Every list starts out empty and never null, so a new instance serializes without
            // null checks. XmlSerializer needs this public parameterless constructor.
            this.Roles = new List<string>();
            // Kunde stays null, and XmlSerializer leaves out a null attribute, so the Kunde
            // attribute is missing from the XML.
            this.StatusZeile = this.ConnectedUser = string.Empty;
            this.Terminals = new List<TerminalStatus>();
            this.Files = new List<FileStatus>();
            this.GenStatus = new List<GenStatus>();
            // KoseStatus starts out as an empty object so it is never null after construction,
            // though its Adapters array still is.
            this.KoseStatus = new KoseStatus();
            this.SystemInfraMonitoring = new List<SystemMonitorStatus>();
        }
    }
}
