/*
 * Describes one country's IBAN format: active flag, country code and name, length, pattern and
 * checksum pattern. It is written as XML attributes and as MessagePack keys 0 to 5, and those keys
 * must stay fixed for stored data.
 */
using System;
using System.Xml.Serialization;
using MessagePack;

namespace Dralelin.Modules.Sepa;

[Serializable]
[MessagePackObject]
public sealed class IbanData
{
    [Key(0)]
    [XmlAttribute]
    public bool Aktiv { get; set; }
    
    [Key(1)]
    [XmlAttribute]
    public string CountryCode { get; set; }

    [Key(2)]
    [XmlAttribute]
    public string Country { get; set; }

    [Key(3)]
    [XmlAttribute]
    public int Length { get; set; }
    
    [Key(4)]
    [XmlAttribute]
    public string Pattern { get; set; }
    
    [Key(5)]
    [XmlAttribute]
    public string PatternCheckSum { get; set; }
}
