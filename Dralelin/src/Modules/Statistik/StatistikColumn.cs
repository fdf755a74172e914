/*
 * Describes a result column by name and display format, read from XML attributes.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

public sealed class StatistikColumn
{
    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlAttribute("displayDataFormat")]
    public string DisplayDataFormat { get; set; }

}
