/*
 * Builds the message handler and HTTP version that DralelinRestConnection uses for every request.
 * NTLM authentication is passed to WinHttpNtlmHttpHandlerFactory. Any other type gets an
 * HttpClientHandler with the HTTPS helper's certificate callback. That handler sends explicit
 * credentials when a user name is configured and default credentials otherwise, and it uses
 * HTTP/1.1.
 */
using System;
using System.Net;
using System.Net.Http;
using Briraria.Diagnostics;
using Dralelin.Authentication;
using Dralelin.Infrastructure.Authentication;

namespace Dralelin.Communication.Standard.Connections
{
    /// <inheritdoc />
    public sealed class NetStandardHttpHandlerFactory : IDralelinHttpMessageHandlerFactory
    {
        /// <summary>
        /// Created with every factory instance even when NTLM is never chosen. It keeps no state of
        /// its own.
        /// </summary>
        private readonly WinHttpNtlmHttpHandlerFactory winHttpNtlmHttpHandlerFactory = new WinHttpNtlmHttpHandlerFactory();

        /// <inheritdoc />
        public (HttpMessageHandler, Version) CreateHttpMessageHandler(IHttpsRequestHelperService httpsRequestHelperService, IAuthenticationTypeProvider authenticationTypeProvider, INetworkCredentialsProvider networkCredentialsProvider)
        {
            Assert.NotNull(httpsRequestHelperService, nameof(httpsRequestHelperService));
            Assert.NotNull(authenticationTypeProvider, nameof(authenticationTypeProvider));
            Assert.NotNull(networkCredentialsProvider, nameof(networkCredentialsProvider));

            // NTLM is built entirely by the WinHttp factory. Everything below applies only to
            // other authentication types.
            if (authenticationTypeProvider.Authentication == AuthenticationType.Ntlm)
            {
                return winHttpNtlmHttpHandlerFactory.CreateHttpMessageHandler(httpsRequestHelperService, authenticationTypeProvider, networkCredentialsProvider);
            }

            var httpClientHandler = new HttpClientHandler
            {
                UseDefaultCredentials = true,
                // "UseCallback" + the call to ValidateRemoteCertificate are only needed because of dotNet /profil Client,
                // is only used for https Requests
                ServerCertificateCustomValidationCallback = httpsRequestHelperService.ValidateRemoteCertificate
            };

            // A null or empty user name keeps the default credentials. Password and domain are
            // passed as given, even when null.
            if (networkCredentialsProvider != null && 
                !string.IsNullOrEmpty(networkCredentialsProvider.User))
            {
                httpClientHandler.Credentials = new NetworkCredential(
                    networkCredentialsProvider.User,
                    networkCredentialsProvider.Password,
                    networkCredentialsProvider.Domain);
            }

            // The version is fixed at HTTP/1.1. DralelinRestConnection stamps it on each request
            // message it creates.
            return (httpClientHandler, HttpVersion.Version11);
        }
    }
}
