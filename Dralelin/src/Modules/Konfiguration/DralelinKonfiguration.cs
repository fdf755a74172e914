using System.Xml.Serialization;
using Dralelin.Modules.Konfiguration.MtMonitor;

namespace Dralelin.Modules.Konfiguration;

/// <summary>
/// The XML root must be DralelinSettings in the Vorsystem namespace, otherwise deserialization fails.
/// </summary>
[XmlRoot(ElementName = "DralelinSettings", Namespace = "Vorsystem", IsNullable = false)]
public sealed class DralelinKonfiguration
{
    /// <summary>
    /// Read from the element MdeMonitor, not MtMonitor.
    /// </summary>
    [XmlElement("MdeMonitor")]
    public MtMonitorSettings MtMonitor { get; set; }
}
