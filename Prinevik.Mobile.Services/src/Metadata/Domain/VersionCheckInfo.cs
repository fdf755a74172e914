namespace Prinevik.Mobile.Services.Metadata.Domain;

/// <summary>
/// Result of comparing the app version with the server.
/// </summary>
public sealed class VersionCheckInfo
{
    /// <summary>
    /// Die ApiVersion des Servers als StringZahl
    /// </summary>
    public string ServerApiVersion { get; set; } = string.Empty;
    
    /// <summary>
    /// Die Kurzdarstellung der ApiVersion
    /// </summary>
    public string ServerApiVersionShort { get; set; } = string.Empty;

    /// <summary>
    /// Outcome of the version check.
    /// </summary>
    public VersionCheckResult VersionCheckResult { get; set; }

    /// <summary>
    /// Store link for an update, if given.
    /// </summary>
    public string? AppStoreLink { get; set; }

    /// <summary>
    /// Newest app version, if given.
    /// </summary>
    public string? LatestAppVersion { get; set; }
}
