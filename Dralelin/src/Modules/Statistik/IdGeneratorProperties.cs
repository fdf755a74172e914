/*
 * Maps an IdGenerator XML element whose five attributes name a source table with its id column,
 * and a destination table with its id and generated-id columns.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

[XmlRoot(ElementName = "IdGenerator")]
public sealed class IdGeneratorProperties
{
    [XmlAttribute("SourceTable")]
    public string SourceTable { get; set; }

    [XmlAttribute("SourceTableIdColumn")]
    public string SourceTableIdColumn { get; set; }

    [XmlAttribute("DestinationTable")]
    public string DestinationTable { get; set; }

    [XmlAttribute("DestinationIdColumn")]
    public string DestinationIdColumn { get; set; }

    [XmlAttribute("DestinationGeneratedIdColumn")]
    public string DestinationGeneratedIdColumn { get; set; }
}
