namespace Dralelin.Communication;

/// <summary>
/// Data holder for network config.
/// </summary>
public sealed class NetworkConfig : INetworkConfig, Briraria.ICloneable<INetworkConfig>, ICloneable
{
    /// <summary>
    /// <see cref="INetworkConfig.Url"/>.
    /// </summary>
    public Uri Url { get; }

    /// <summary>
    /// <see cref="INetworkConfig.TimeoutMilliSeconds"/>.
    /// </summary>
    public int TimeoutMilliSeconds { get; }

    /// <summary>
    /// Instantiates a new NetworkConfig.
    /// </summary>
    /// <param name="url">The complete url for the request except for the query string. Can't be <c>null</c>.</param>
    /// <param name="timeoutMilliSeconds"><inheritdoc cref="INetworkConfig.TimeoutMilliSeconds" path="/summary"/></param>
    public NetworkConfig(Uri url, int timeoutMilliSeconds)
    {
        // Both values are stored exactly as given. The instance cannot change after construction.
        Url = url;
        TimeoutMilliSeconds = timeoutMilliSeconds;
    }

    /// <summary>
    /// <see cref="Briraria.ICloneable{T}.Clone"/>.
    /// </summary>
    public INetworkConfig Clone() => new NetworkConfig(Url, TimeoutMilliSeconds);

    /// <summary>
    /// The untyped clone routes to the typed Clone, so both return an equal, separate instance.
    /// </summary>
    object ICloneable.Clone() => Clone();
}
