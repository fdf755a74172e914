/*
 * Connection settings for one transfer server, read from XML, plus runtime status fields marked
 * XmlIgnore that are never serialized. Defaults set in the initializers apply whenever an
 * attribute is missing from the XML. Each file configuration and each UpdateTime string appears as
 * a repeated child element without a wrapper element.
 */
namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class TelviliaServer
    {
        [XmlIgnore]
        public bool Online { get; set; }

        /// <summary>
        /// Runtime only. VdvConfig sorts servers by LastConnect to pick the current one.
        /// </summary>
        [XmlIgnore]
        public DateTime LastStart { get; set; }

        [XmlIgnore]
        public DateTime LastConnect { get; set; }

        [XmlIgnore]
        public string LastServerStatusText { get; set; }

        [XmlIgnore]
        public StatusSignal StatusSignal { get; set; }

        [XmlAttribute]
        public ServerTyp ServerTyp { get; set; }

        [XmlAttribute]
        public int ServerDbId { get; set; }

        [XmlAttribute]
        public int Mandant { get; set; }

        [XmlAttribute]
        public int ClientId { get; set; }

        [XmlAttribute]
        public int VuId { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]       
        public string Host { get; set; } = string.Empty;

        /// <summary>
        /// The default port value, used when the XML gives no Port attribute.
        /// </summary>
        [XmlAttribute]
        public int Port { get; set; } = 990;

        [XmlAttribute]
        public string SslMode { get; set; } = "Explicit";

        [XmlAttribute("Username")]
        public string UserName { get; set; } = string.Empty;

        [XmlAttribute]
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// Default timeout value; this type does not state its unit.
        /// </summary>
        [XmlAttribute]
        public int Timeout { get; set; } = 60000;

        [XmlAttribute]
        public bool Aktiv { get; set; }

        [XmlAttribute]
        public bool Passive { get; set; }

        [XmlElement]
        public TelviliaMessageList MessageList { get; set; }

        [XmlElement]
        public List<TelviliaFile> TelviliaFiles { get; set; } = [];

        /// <summary>
        /// Each string becomes its own UpdateTime element; their format is not checked here.
        /// </summary>
        [XmlElement]
        public List<string> UpdateTime { get; set; } = [];
    }
}
