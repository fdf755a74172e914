using System.Diagnostics;
using System.Xml.Serialization;
using Dralelin.DataTransferObjects.Modules.Scheduler;

namespace Dralelin.Modules.Scheduler;

/// <summary>
/// XML root of the scheduler settings in the "Dralelin" namespace; null is not written as a nil
/// element.
/// </summary>
[Serializable]
[XmlType(AnonymousType = true)]
[XmlRoot(Namespace = "Dralelin", IsNullable = false)]
public sealed class SchedulerSettings
{
    public SettingsSchedulerSettings Scheduler { get; set; }
}

[Serializable]
[DebuggerStepThrough]
[XmlType(AnonymousType = true)]
public sealed class SettingsSchedulerSettings
{
    [XmlArray("Modules")]
    [XmlArrayItem(typeof(SchedulerModule), ElementName = "Module")]
    public List<SchedulerModule> Modules { get; set; }

    [XmlArray("Times")]
    [XmlArrayItem(typeof(SchedulerTime), ElementName = "Time")]
    public List<SchedulerTime> Times { get; set; }

    /// <summary>
    /// Timeout for one module run in minutes; the default of 1440 is one day.
    /// </summary>
    [XmlElement]
    public int ModuleExecutionTimeout { get; set; } = 60 * 24; // 1440 Minuten = 1 Tage

    /// <summary>
    /// By default the modules run asynchronously.
    /// </summary>
    [XmlElement]
    public bool RunAsync { get; set; } = true;
}
