/*
 * Holds one SAM with its validity period, load key and sequence counters and its keys for XML
 * serialization, with scalars as attributes and each key as a repeated Keys element without a
 * wrapper.
 */
using System;
using System.Xml.Serialization;

#nullable enable

namespace Dralelin.Modules.MobileTerminal.Sams
{
    [Serializable]
    public sealed class Sam
    {
        [XmlAttribute]
        public string? Nummer { get; set; }

        [XmlAttribute]
        public string? TerminalSerialNumber { get; set; }

        [XmlAttribute]
        public DateTime GueltigkeitsBeginn { get; set; }

        [XmlAttribute]
        public DateTime VerfallDatum { get; set; }

        [XmlAttribute]
        public int OrgId { get; set; }

        [XmlAttribute]
        public long LoadKeyZaehler { get; set; }

        [XmlAttribute]
        public long SamSequenzNummer { get; set; }

        [XmlAttribute]
        public DateTime ImportDatum { get; set; }

        [XmlElement]
        public SamKey[]? Keys { get; set; }

        /// <summary>
        /// Copies only the number and validity dates, so the overview's Status and StatusMessage
        /// keep their defaults.
        /// </summary>
        public SamOverview ToOverview() => new SamOverview
        {
            Nummer = Nummer,
            GueltigkeitsBeginn = GueltigkeitsBeginn,
            VerfallDatum = VerfallDatum
        };
    }
}
