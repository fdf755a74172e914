/*
 * Holds one taxi order as a flat record for XmlSerializer, with every value written as a short
 * attribute; TaxiAbrechnungId uses the same T attribute as in TaxiUnterschrift.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Taxi;

public sealed class TaxiAuftrag
{
    /// <summary>
    /// Existing XML is read by these attribute strings, so changing one breaks old documents, while
    /// renaming a property does not.
    /// </summary>
    [XmlAttribute("K")]
    public String KONZESSIONSNUMMER { get; set; }

    [XmlAttribute("D")]
    public DateTime DATUM { get; set; }

    [XmlAttribute("Z")]
    public UInt32 ZAHLUNGSID { get; set; }

    [XmlAttribute("A")]
    public Int32 APPINSTANZNUMMER { get; set; }

    [XmlAttribute("KI")]
    public Int32 KVPID { get; set; }

    [XmlAttribute("B")]
    public Int32 BETRAG { get; set; }

    [XmlAttribute("R")]
    public String REFERENZNUMMER { get; set; }

    /// <summary>
    /// DralelinExecID
    /// </summary>
    [XmlAttribute("T")]
    public String TaxiAbrechnungId { get; set; }
}
