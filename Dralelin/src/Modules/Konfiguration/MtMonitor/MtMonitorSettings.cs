/*
 * Maps the ObserveHardwareStatusEnabled XML attribute; when the attribute is absent, the value is
 * false.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.Konfiguration.MtMonitor;

public sealed class MtMonitorSettings
{
    [XmlAttribute]
    public bool ObserveHardwareStatusEnabled { get; set; } = false;
}
