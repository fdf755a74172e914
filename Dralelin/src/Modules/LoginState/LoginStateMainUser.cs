/*
 * Login state in three steps: not logged in, logged in, logged in as main user.
 */
namespace Dralelin.Modules.LoginState
{
    public enum LoginStateMainUser
    {
        NotLoggedIn,
        LoggedIn,
        LoggedInMainUser
    }
}
