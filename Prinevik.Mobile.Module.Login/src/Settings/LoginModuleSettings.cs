/*
 * Declares the login module's settings class, which has no members.
 */
namespace Prinevik.Mobile.Module.Login.Settings;

public sealed class LoginModuleSettings
{
}
