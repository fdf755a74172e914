/*
 * Pairs a TaxiAbrechnungId with a screenshot byte array, which XmlSerializer writes as a base64
 * attribute.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Taxi;

public sealed class TaxiUnterschrift
{
    /// <summary>
    /// DralelinExecID
    /// </summary>
    [XmlAttribute("T")]
    public String TaxiAbrechnungId { get; set; }

    [XmlAttribute("S")]
    public Byte[] SCREENSHOT { get; set; }
}
