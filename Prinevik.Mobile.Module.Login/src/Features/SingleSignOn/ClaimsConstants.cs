namespace Prinevik.Mobile.Module.Login.Features.SingleSignOn;

/// <summary>
/// Constants for JWT claims
/// </summary>
/// <remarks>
/// This is just for convenience and not strictly necessary.
/// </remarks>
public sealed class ClaimsConstants
{
    /// <summary>
    /// Full name of the user
    /// </summary>
    public const string Name = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";

    /// <summary>
    /// Role of the user
    /// </summary>
    public const string Role = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";    
}
