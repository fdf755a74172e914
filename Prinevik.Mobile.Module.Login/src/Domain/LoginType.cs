/*
 * Lists the login kinds; ConfigureLoginModule registers screens for three of them.
 */
namespace Prinevik.Mobile.Module.Login.Domain
{
    public enum LoginType
    {
        UserLogin,
        EmailLogin,
        SsoLogin,
        AccountLogin,
        ChipcardLogin
    }
}
