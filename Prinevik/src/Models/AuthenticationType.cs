namespace Prinevik.Models;

/// <summary>
/// How the app signs in to the MaaS services.
/// </summary>
public enum AuthenticationType
{
    UsernamePassword,
    SSO
}
