using Prinevik.Mobile.Extensions;
using Prinevik.Models;

namespace Prinevik.Mobile.Services.MaaS.Extensions;

/// <summary>
/// Optional MaaS settings. A null value means no handler of that kind is registered at startup.
/// </summary>
public sealed class MaaSFeatureConfig : IFeatureConfig
{
    /// <summary>
    /// Type of authentication used by the MaaS services.
    /// </summary>
    public AuthenticationType? AuthenticationType { get; set; }

    /// <summary>
    /// Defines which handler is used for processing trip results.
    /// </summary>
    public FahrplanProvider? FahrplanProvider { get; set; }
}
