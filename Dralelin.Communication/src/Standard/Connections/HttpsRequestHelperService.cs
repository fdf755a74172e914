/*
 * Checks server TLS certificates for the HTTP handlers and tells whether a URL is HTTPS. When the
 * platform's own check reports any policy error, a certificate is still accepted if its thumbprint
 * is in the IThumbprintService list and it is inside its validity period. It is also accepted if
 * the chain passes the status filter and host name check, one chain element's thumbprint is
 * listed, and both that element and the server certificate are time-valid. Each chain seen with
 * errors is stored in CertificateChain, which raises CertificateChainChanged and logs chain
 * certificates that expire soon.
 */
using System;
using System.Globalization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Briraria;
using Briraria.Diagnostics;

namespace Dralelin.Communication.Standard.Connections
{
    /// <inheritdoc />
    public sealed class HttpsRequestHelperService : IHttpsRequestHelperService
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(HttpsRequestHelperService));

        /// <summary>
        /// Holds the chain from the most recent validation that had policy errors. Handshakes
        /// without errors leave it unchanged.
        /// </summary>
        private X509Chain? certificateChain;
        private readonly IThumbprintService thumbprintService;

        /// <inheritdoc />
        public event EventHandler? CertificateChainChanged;

        /// <inheritdoc />
        public X509Chain? CertificateChain
        {
            get => certificateChain;
            // Set by ValidateRemoteCertificate on every handshake with policy errors, before it
            // decides to accept or reject.
            internal set
            {
                // This is a reference comparison. Assigning the same chain object again raises no
                // event and repeats no logging. A new chain object with the same certificates does
                // both.
                if (certificateChain != value)
                {
                    certificateChain = value;
                    CertificateChainChanged.Raise(this);

                    if (certificateChain != null)
                    {
                        // Limits are in local time. A chain element expiring in 20 days is logged
                        // as an error, one expiring in 45 days as a warning, and one expiring in
                        // 70 days is not logged.
                        var limit = DateTime.Now.AddMonths(1);

                        foreach (var chainElement in certificateChain.ChainElements)
                        {
                            var expirationDate = GetCertificateExpirationDate(chainElement.Certificate);

                            if (DateTime.Compare(expirationDate, limit) < 0)
                                Log.Error($"Das HTTPS - Zertifikat läuft in unter einem Monat ab!\n{chainElement.Certificate}");
                            else if (DateTime.Compare(expirationDate, limit.AddMonths(1)) < 0)
                                Log.Warn($"Das HTTPS-Zertifikat läuft in unter zwei Monaten ab!\n{chainElement.Certificate}");
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="HttpsRequestHelperService"/>-Klasse.
        /// </summary>
        public HttpsRequestHelperService(IThumbprintService thumbprintService)
        {
            Assert.NotNull(thumbprintService, nameof(thumbprintService));
            this.thumbprintService = thumbprintService;
        }

        /// <inheritdoc />
        public bool IsHttps(string url)
        {
            return StringContainsHttps(url);
        }

        /// <inheritdoc />
        public bool IsHttps(Uri url)
        {
            return StringContainsHttps(url.ToString());
        }

        private static bool StringContainsHttps(string url)
        {
            // Finds "https" anywhere in the string, ignoring case under the current culture. An
            // http URL whose path or query contains "https" therefore also counts as HTTPS.
            return CultureInfo.CurrentCulture.CompareInfo.IndexOf(url, "https", CompareOptions.IgnoreCase) >= 0;
        }

        /// <inheritdoc />
        public bool ValidateRemoteCertificate(
            object sender,
            X509Certificate? certificate,
            X509Chain? chain,
            SslPolicyErrors policyErrors)
        {
            // A certificate without policy errors is accepted at once, without thumbprints and
            // without updating CertificateChain.
            if (policyErrors == SslPolicyErrors.None)
                return true;

            CertificateChain = chain;

            var now = DateTime.Now;
            // A null thumbprint list is treated as empty, so no match can succeed and the method
            // ends in the warning and false.
            var thumbprints = thumbprintService.GetThumbprints() ?? Array.Empty<string>();
            
            if (certificate != null)
            {
                // This result is reused below: a thumbprint match on a chain element also requires
                // the server certificate itself to be time-valid.
                var certificateTimeIsValid = ValidateCertificateTime(certificate, now);
                
                // check if the server certificate is configured as acceptable
                if (certificateTimeIsValid)
                {
                    foreach (var thumbprint in thumbprints)
                    {
                        if (!thumbprint.Equals(certificate.GetCertHashString(), StringComparison.OrdinalIgnoreCase)) continue;
                        
                        return true;
                    }
                }

                // The chain route is closed on a host name mismatch, so such a certificate can
                // only pass through the direct thumbprint match above.
                if (chain != null
                    && (policyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == 0
                    && ChainElementsAreValid(chain))
                {
                    // check if the thumbprints of a chain's root certificate is configured
                    foreach (var element in chain.ChainElements)
                    {
                        var chainCertificate = element.Certificate;
                        if (chainCertificate == null) continue;
                        foreach (var thumbprint in thumbprints)
                        {
                            // Any element may match here, from the server certificate through
                            // intermediates to the root, as long as that element is itself within
                            // its validity period.
                            if (thumbprint.Equals(chainCertificate.GetCertHashString(), StringComparison.OrdinalIgnoreCase)
                                && ValidateCertificateTime(chainCertificate, now) && certificateTimeIsValid)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            Log.Warn(
                $"Das HTTPS-Zertifikat ist ungültig. Default SSL Validation Result: " +
                $"{policyErrors}. Custom Validation Result: Thumbprint " +
                $"{certificate?.GetCertHashString()} entweder nicht in " +
                $"{string.Join(",", thumbprints)}, oder Zertifikat abgelaufen?");
            return false;
        }

        private static bool ValidateCertificateTime(X509Certificate certificate, DateTime now)
        {
            var effectiveDate = GetCertificateEffectiveDate(certificate);
            var expirationDate = GetCertificateExpirationDate(certificate);
            
            // Both bounds are strict and in local time, so a certificate is rejected at the exact
            // moment it becomes effective or expires.
            var validationResult = effectiveDate < now && expirationDate > now;
            if (!validationResult)
            {
                Log.Warn($"Zertifikat {certificate} ist abgelaufen. EffectiveDate: {effectiveDate} ExpirationDate: {expirationDate}");
            }

            return validationResult;
        }

        private static bool ChainElementsAreValid(X509Chain chain)
        {
            // These are the status flags tolerated on each element. Any other bit, such as Revoked
            // or NotSignatureValid, fails the whole chain. NotTimeValid is tolerated because
            // validity times are checked separately against the matched certificates.
            const X509ChainStatusFlags allowed = X509ChainStatusFlags.UntrustedRoot
                | X509ChainStatusFlags.PartialChain
                | X509ChainStatusFlags.RevocationStatusUnknown
                | X509ChainStatusFlags.OfflineRevocation
                | X509ChainStatusFlags.NotTimeValid;

            foreach (var element in chain.ChainElements)
            {
                foreach (var status in element.ChainElementStatus)
                {
                    // Masking with ~allowed keeps only forbidden bits. An element with no status
                    // entries passes.
                    if ((status.Status & ~allowed) != 0)
                        return false;
                }
            }

            return true;
        }

        private static DateTime GetCertificateExpirationDate(X509Certificate certificate)
        {
            return ConvertCertificateDateString(certificate.GetExpirationDateString());
        }

        private static DateTime GetCertificateEffectiveDate(X509Certificate certificate)
        {
            return ConvertCertificateDateString(certificate.GetEffectiveDateString());
        }

        private static DateTime ConvertCertificateDateString(string dateString)
        {
            // Parses with the current culture, the same culture the certificate's date string
            // methods format with.
            return Convert.ToDateTime(dateString, CultureInfo.CurrentCulture);
        }
    }
}
