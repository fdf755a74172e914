using Dralelin.Authentication;

namespace Dralelin.Communication.Communication.Connections
{
    /// <summary>
    /// Network credentials provider to identity a user/machine with a username+password
    /// </summary>
    public sealed class NetworkCredentialsProvider : INetworkCredentialsProvider
    {
        /// <summary>
        /// Init-only, so values can be set only at construction or in an object initializer. With
        /// the parameterless constructor they stay null unless set.
        /// </summary>
        public string User { get; init; }

        public string Password { get; init; }

        public string Domain { get; init; }

        public NetworkCredentialsProvider() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="user">username</param>
        /// <param name="password">password</param>
        /// <param name="domain">Windows domain of username</param>
        public NetworkCredentialsProvider(
            string user,
            string password,
            string domain)
        {
            User = user;
            Password = password;
            Domain = domain;
        }
    }
}
