/*
 * One named check result with a flag and a timestamp, written as XML attributes.
 */
namespace Dralelin.Modules.Monitor;

using System;
using System.Xml.Serialization;

[Serializable]
public sealed class SystemMonitorStatus
{
    [XmlAttribute]
    public string System { get; set; }

    [XmlAttribute]
    public bool Status { get; set; }

    [XmlAttribute]
    public DateTime LastCheck { get; set; }
}
