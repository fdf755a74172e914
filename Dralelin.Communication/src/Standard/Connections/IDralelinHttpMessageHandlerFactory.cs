using System;
using System.Net.Http;
using Dralelin.Authentication;
using Dralelin.Infrastructure.Authentication;

namespace Dralelin.Communication.Standard.Connections;

/// <summary>
/// Factory zum Erstellen des HttpMessageHandlers mit diversen konfigurierten Eigenschaften
/// (inkl. HttpVersion).
/// </summary>
public interface IDralelinHttpMessageHandlerFactory
{
    /// <summary>
    /// Erstellt einen <see cref="HttpMessageHandler"/> und setzt die
    /// notwendigen Eigenschaften anhand der <paramref name="authenticationTypeProvider"/>.
    /// </summary>
    /// <param name="httpsRequestHelperService">Stellt Methoden zum Prüfen von gültigen HTTPS-Zertifikaten zur Verfügung.</param>
    /// <param name="authenticationTypeProvider">Typ der Authorisierung</param>
    /// <param name="networkCredentialsProvider">Die Login-Credentials</param>
    /// <returns>HttpMessageHander + HttpRequestVersion</returns>
    (HttpMessageHandler, Version) CreateHttpMessageHandler(
        IHttpsRequestHelperService httpsRequestHelperService,
        IAuthenticationTypeProvider authenticationTypeProvider,
        INetworkCredentialsProvider networkCredentialsProvider);
}
