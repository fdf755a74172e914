namespace Prinevik.Mobile.Services.Updater.Services;

/// <summary>
/// Selects which date the out-of-date warning is measured from.
/// </summary>
public enum UpdateOutofDateWarningMode
{
    /// <summary>
    /// Stores the date of the last update (Previous behavior)
    /// </summary>
    SaveLastUpdate,

    /// <summary>
    /// Uses the login time as date until a server based date is implemented correctly
    /// </summary>
    UseLoginTime
}
