/*
 * Maps a SamCluster element with lowercase name and url attributes, matching the item name that
 * SamServerConfiguration uses.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.Configuration
{
    [XmlType("SamCluster")]
    public sealed class SamClusterConfigurationEntry
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("url")]
        public string Url { get; set; }
    }
}
