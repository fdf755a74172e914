/*
 * Summarizes one SAM for status display with its number, validity dates, a status flag and a
 * message; everything serializes as XML attributes except the message, which is an element.
 */
using System;
using System.Xml.Serialization;
using Dralelin.Modules.Monitor;

#nullable enable

namespace Dralelin.Modules.MobileTerminal.Sams
{
    public sealed class SamOverview: IEquatable<SamOverview?>
    {
        [XmlAttribute]
        public string? Nummer { get; set; }

        [XmlAttribute]
        public DateTime GueltigkeitsBeginn { get; set; }

        [XmlAttribute]
        public DateTime VerfallDatum { get; set; }

        [XmlAttribute]
        public StatusFlag Status { get; set; }

        [XmlElement]
        public string? StatusMessage { get; set; }

        public override bool Equals(object? obj) => Equals(obj as SamOverview);

        /// <summary>
        /// Status is left out, so two overviews that differ only in Status are equal; strings
        /// compare ordinally.
        /// </summary>
        public bool Equals(SamOverview? other)
        {
            return
                other != null &&
                string.Equals(Nummer, other.Nummer, StringComparison.Ordinal) &&
                GueltigkeitsBeginn == other.GueltigkeitsBeginn &&
                VerfallDatum == other.VerfallDatum &&
                string.Equals(StatusMessage, other.StatusMessage, StringComparison.Ordinal);
        }

        /// <summary>
        /// Combines the same four fields that Equals compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode() =>
            HashCode.Combine(Nummer, GueltigkeitsBeginn, VerfallDatum, StatusMessage);
    }
}
