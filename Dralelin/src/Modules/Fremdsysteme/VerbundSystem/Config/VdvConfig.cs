/*
 * Root of the XML configuration file in the "Vorsystem" namespace. It holds the export target, an
 * active flag and the server list. Helper members pick the current server and report whether an
 * export is possible.
 */
namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Dralelin.Infrastructure;

    using Briraria;

    [Serializable]
    [XmlRoot(Namespace = "Vorsystem", IsNullable = false)]
    public sealed class VdvConfig
    {
        [XmlIgnore]
        public const string XmlFileName = "VdvConfig.xml";

        [XmlAttribute]
        public VdvExportZiel ExportZiel { get; set; }

        [XmlElement("TelviliaServer")]
        public List<TelviliaServer> TelviliaServerList { get; set; } = [];

        [XmlAttribute]
        public bool Aktiv { get; set; } = true;

        /// <summary>
        /// Recomputed on every access: the active server with the latest LastConnect, or null if
        /// none is active. With A active at 10:00 and B active at 11:00, B is returned.
        /// OrderByDescending is stable, so on equal times the earlier list entry wins.
        /// </summary>
        [XmlIgnore]
        public TelviliaServer TelviliaServer => TelviliaServerList.OrderByDescending(x => x.LastConnect).FirstOrDefault(x => x.Aktiv);

        /// <summary>
        /// True when an active server exists or when the export goes to a directory, which needs no
        /// server.
        /// </summary>
        [XmlIgnore]
        public bool CanExport => TelviliaServer is not null || ExportZiel == VdvExportZiel.Verzeichnis;

        /// <summary>
        /// Returns the first server whose name matches exactly (ordinal, case-sensitive), or null
        /// if there is none.
        /// </summary>
        public TelviliaServer GetTelviliaServerByName(string serverName)
        {
            return TelviliaServerList.Find( x => string.Equals(x.Name, serverName, StringComparison.Ordinal));
        }

        /// <summary>
        /// Set to the local time at construction unless a caller overwrites it; it is never
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public DateTime XmlFileDate { get; set; } = DateTime.Now;
    }
}
