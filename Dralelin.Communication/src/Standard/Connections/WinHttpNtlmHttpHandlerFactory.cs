/*
 * Windows-only factory that builds an NTLM-capable WinHttpHandler. The handler authenticates as
 * the account the process runs under, uses the shared certificate validation callback and is
 * paired with HTTP/1.1. NetStandardHttpHandlerFactory calls it only for NTLM, and this factory
 * throws for any other type.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.Versioning;
using Briraria.Diagnostics;
using Dralelin.Authentication;
using Dralelin.Infrastructure.Authentication;

namespace Dralelin.Communication.Standard.Connections
{
    /// <inheritdoc />
    [SupportedOSPlatform("windows")]
    public sealed class WinHttpNtlmHttpHandlerFactory : IDralelinHttpMessageHandlerFactory
    {
        /// <inheritdoc />
        public (HttpMessageHandler, Version) CreateHttpMessageHandler(IHttpsRequestHelperService httpsRequestHelperService, IAuthenticationTypeProvider authenticationTypeProvider, INetworkCredentialsProvider ntlmCredentialsProvider)
        {
            Assert.NotNull(httpsRequestHelperService, nameof(httpsRequestHelperService));
            Assert.NotNull(authenticationTypeProvider, nameof(authenticationTypeProvider));

            // Only NTLM is accepted. Any other authentication type reaches the ArgumentException
            // below, whose message names the provider and the type.
            if (authenticationTypeProvider.Authentication == AuthenticationType.Ntlm)
            {
                // DefaultCredentials are the credentials of the current Windows security context,
                // not the values held by the credentials provider.
                var httpClientHandler = new WinHttpHandler
                {
                    ServerCredentials = CredentialCache.DefaultCredentials,
                    ServerCertificateValidationCallback = httpsRequestHelperService.ValidateRemoteCertificate
                };

                // This switch applies to the whole process and is set again on each NTLM call. It
                // does not configure the WinHttpHandler built above.
                AppContext.SetSwitch("System.Net.Http.UseSocketsHttpHandler", false);

                return (httpClientHandler, HttpVersion.Version11);
            }
            throw new ArgumentException($"{authenticationTypeProvider}.{authenticationTypeProvider.Authentication}");
        }
    }
}
