/*
 * Maps one XML element with OrgId and Path attributes; OrgId must fit a ushort, from 0 to 65535.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.Configuration
{
    public sealed class BetreiberAktivierungsSchluesselConfigurationEntry
    {
        [XmlAttribute]
        public ushort OrgId { get; set; }

        [XmlAttribute]
        public string Path { get; set; }
    }
}
