/*
 * Describes one key held by a SAM, with its ids, usage limit and sequence counter; every property
 * is an XML attribute, so each key serializes as an attribute-only element.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.MobileTerminal.Sams
{
    public sealed class SamKey
    {
        [XmlAttribute]
        public string? SamNummer { get; set; }

        [XmlAttribute]
        public int KID { get; set; }

        [XmlAttribute]
        public int KV { get; set; }

        [XmlAttribute]
        public int OrgId { get; set; }

        [XmlAttribute]
        public long NutzungsLimit { get; set; }

        [XmlAttribute]
        public long NutzungsSequenzZaehler { get; set; }

        [XmlAttribute]
        public DateTime ImportDatum { get; set; }
    }
}
