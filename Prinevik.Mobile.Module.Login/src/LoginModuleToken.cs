/*
 * Holds the string keys that ConfigureLoginModule matches against feature tokens; OfflineLogin has
 * no case there.
 */
namespace Prinevik.Mobile.Module.Login;

public static class LoginModuleToken
{
    public static class Login
    {
        public const string Token = "Login";
        public static class Features
        {
            public const string OnlineLogin = "OnlineLogin";
            public const string OfflineLogin = "OfflineLogin";
            public const string AutoLogin = "AutoLogin";
        }
    }
}
