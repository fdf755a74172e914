namespace Dralelin.Infrastructure.Authentication
{
    /// <summary>
    /// Login kinds, with explicit values 0 to 3. Keep the numbers fixed if they are stored or sent
    /// anywhere.
    /// </summary>
    public enum AuthenticationType
    {
        AdminPassword = 0,
        Ntlm = 1,
        UserPassword = 2,
        NtlmUser = 3
    }
}
