/*
 * Holds a named custom command with its content and function text, each bound to an XML attribute.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

public class StatistikCustomCommand
{
    [XmlAttribute("CommandName")]
    public string CommandName { get; set; }

    [XmlAttribute("CommandContent")]
    public string CommandContent { get; set; }

    [XmlAttribute("CommandFunction")]
    public string CommandFunction { get; set; }

}
