/*
 * Login kinds with explicit numbers per member; DralelinRequest is 0, the default.
 */
namespace Dralelin.Modules.Login
{
    public enum LoginTyp
    {
        DralelinRequest = 0,
        Hardcoded = 1,
        Ntlm = 3,
        Offline = 4,
        None = 5
    }
}
