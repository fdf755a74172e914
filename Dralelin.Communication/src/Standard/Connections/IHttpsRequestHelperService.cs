using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Dralelin.Communication.Standard.Connections
{
    /// <summary>
    ///     Klasse stellt <see cref="Object"/>-Erweiterungen zur Prüfung von gültigen HTTPS-Zertifikaten zur Verfügung.
    /// </summary>
    public interface IHttpsRequestHelperService
    {
        /// <summary>
        ///     Retrieves the the certificate chain associated with the request.
        /// </summary>
        X509Chain? CertificateChain { get; }

        /// <summary>
        ///     Wird ausgelöst, wenn sich die <see cref="CertificateChain"/>-Property geändert hat.
        /// </summary>
        event EventHandler? CertificateChainChanged;

        /// <summary>
        ///     Prüft, ob eine uri, die einer <see cref="String"/>festkodiert HTTPS-fähig ist.
        /// </summary>
        /// <param name="url">Die Uri-<see cref="String"/>, die auf die HTTPS-Fähigkeit geprüft wird.</param>
        /// <returns>Gibt <see cref="Boolean.TrueString"/> zurück, wenn HTTPS unterstützt wird sonst <see cref="Boolean.FalseString"/>.</returns>
        bool IsHttps(String url);

        /// <summary>
        ///     Prüft, ob eine uri HTTPS-fähig ist.
        /// </summary>
        /// <param name="url">Die Uri, die auf die HTTPS-Fähigkeit geprüft wird.</param>
        /// <returns>Gibt <see cref="Boolean.TrueString"/> zurück, wenn HTTPS unterstützt wird sonst <see cref="Boolean.FalseString"/>.</returns>
        bool IsHttps(Uri url);

        /// <summary>
        ///     Das Thumbprint der Zertifikate wird gegen bekannte Thumbprints abgeglichen.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="certificate">Zielzertifikat.</param>
        /// <param name="chain">Zertifikatskette.</param>
        /// <param name="policyErrors">Ungültigkeitsinformationen zum Zertifikat.</param>
        /// <returns>true, sofern das Zielzertifikat erlaubt ist.</returns>
        bool ValidateRemoteCertificate(object sender, X509Certificate? certificate, X509Chain? chain, SslPolicyErrors policyErrors);
    }
}
