namespace Prinevik.Mobile.Messages;

/// <summary>
/// The login method.
/// </summary>
public enum WebLoginStatus
{
    /// <summary>
    /// Unchanged login status.
    /// </summary>
    Initial,

    /// <summary>
    /// Login successful.
    /// </summary>
    LoggedIn,

    /// <summary>
    /// Logout successful.
    /// </summary>
    LoggedOut,

    /// <summary>
    /// Login failed.
    /// </summary>
    Failed,
}
