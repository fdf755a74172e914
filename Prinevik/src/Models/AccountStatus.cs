namespace Prinevik.Models;

/// <summary>
/// Whether a user is logged in, and whether the account has a customer number.
/// </summary>
public enum AccountStatus
{
    NotLoggedIn,
    LoggedInAndNotVerified,
    LoggedInAndVerified
}
