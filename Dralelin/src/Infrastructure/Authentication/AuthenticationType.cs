namespace Dralelin.Infrastructure.Authentication
{
    /// <summary>
    /// Login kinds, with explicit values 0 to 6. Keep the numbers fixed if they are stored or sent
    /// anywhere.
    /// </summary>
    public enum AuthenticationType
    {
        AdminPassword = 0,
        Ntlm = 1,
        UserPassword = 2,
        NtlmUser = 3,
        // sent by name in the RPC headers AuthenticationType and Authentication
        Basic = 4,
        SessionCookie = 5,
        IWSConnector = 6
    }
}
