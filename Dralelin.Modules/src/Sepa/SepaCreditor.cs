/*
 * Holds one Mandant's SEPA creditor data (identifier, IBAN, BIC, name and currency) as XML
 * attributes, with IBAN and BIC written under upper-case attribute names.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.Sepa;

[Serializable]
public sealed class SepaCreditor
{
    [XmlAttribute]
    public int MandantId { get; set; }
    
    [XmlAttribute]
    public string Identifikationsnummer { get; set; }
    
    [XmlAttribute("IBAN")]
    public string Iban { get; set; }
    
    [XmlAttribute("BIC")]
    public string Bic { get; set; }
    
    [XmlAttribute]
    public string Name { get; set; } // max. 70 Zeichen (im Plain Latin 1 Zeichensatz)
    
    [XmlAttribute]
    public string Waehrung { get; set; }
}
