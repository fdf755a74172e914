namespace Dralelin.Authentication {
    /// <summary>
    /// Supplies the user, password and domain for network access.
    /// </summary>
    public interface INetworkCredentialsProvider {
        /// <summary>
        /// gets a network user
        /// </summary>
        string User { get; }

        /// <summary>
        /// gets a network user's password
        /// </summary>
        string Password { get; }

        /// <summary>
        /// gets a network domain
        /// </summary>
        string Domain { get; }
    }
}
