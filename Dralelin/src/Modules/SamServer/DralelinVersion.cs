using Newtonsoft.Json;

namespace Dralelin.Modules.SamServer;

/// <summary>
///     Repräsentiert eine Dralelin-Version.
/// </summary>
public sealed class DralelinVersion
{
    /// <summary>
    /// Maps to the JSON field "version".
    /// </summary>
    [JsonProperty("version")]
    public string Version { get; set; }
}
