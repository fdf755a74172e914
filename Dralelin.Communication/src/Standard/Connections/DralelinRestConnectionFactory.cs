/*
 * Builds REST connections that all share the authentication type provider given at construction,
 * paired on each call with the caller's HTTPS helper service. Each call creates a new
 * DralelinRestConnection and, with it, a new HttpClient and message handler.
 */
using Briraria.Diagnostics;

using Dralelin.Infrastructure.Authentication;

namespace Dralelin.Communication.Standard.Connections
{
    /// <inheritdoc />
    public sealed class DralelinRestConnectionFactory : IConnectionFactory
    {
        private readonly IAuthenticationTypeProvider authenticationTypeProvider;

        /// <summary>
        ///     Konstruktor der <see cref="DralelinRestConnectionFactory"/>-Klasse mit einem geerbten <see cref="HttpClientHandler"/>.
        /// </summary>
        public DralelinRestConnectionFactory(IAuthenticationTypeProvider authenticationTypeProvider)
        {
            // Rejects a null provider here, because DralelinRestConnection would otherwise quietly
            // replace null with its user/password default.
            Assert.NotNull(authenticationTypeProvider, nameof(authenticationTypeProvider));

            this.authenticationTypeProvider = authenticationTypeProvider;
        }

        /// <inheritdoc />
        public IConnection CreateConnection(IHttpsRequestHelperService httpsRequestHelperService)
        {
            // Only two arguments are passed, so the connection uses its own defaults:
            // NetStandardHttpHandlerFactory to build the handler and NetworkCredentialsProvider
            // for credentials.
            return new DralelinRestConnection(httpsRequestHelperService, authenticationTypeProvider);
        }
    }
}
