using Dralelin.Maas;

namespace Prinevik.Mobile.Module.Login.Features.SsoLogin;

/// <summary>
/// The user's data read from the SSO provider's claims.
/// </summary>
public sealed class SSOUserInfo
{
    public string EmailAddress { get; set; }

    public Person? Person { get; set; }
}
