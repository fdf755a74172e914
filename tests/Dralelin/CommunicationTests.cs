/*
 * Tests of the Dralelin client communication: parsing the ServiceAnswer envelope a server returns,
 * adding login headers to uploads, and accepting a certificate by its pinned thumbprint. Answer
 * builds a complete HTTP response around a serialized envelope, so ServiceAnswerXmlParser reads it
 * as it would a server reply. HeaderRecorder is a DispatchProxy that acts as the inner RPC client
 * and keeps the header collection of its last call.
 */
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Briraria.Storage;
using Dralelin.Communication;
using Dralelin.Communication.Standard.Connections;
using Xunit;

namespace Tests.Dralelin;

public class CommunicationTests
{
    /// <summary>
    /// Serializes the envelope to XML with the cached serializer, then wraps it in a 200 response
    /// with an XML content type and a request message, because ReceivedDataContext reads from the
    /// whole response.
    /// </summary>
    private static ReceivedDataContext Answer<T>(global::Dralelin.ServiceAnswer<T> answer)
    {
        var body = new MemoryStream();
        XmlSerializerInstanceHolder.Get(typeof(global::Dralelin.ServiceAnswer<T>)).Serialize(new StreamWriter(body, Encoding.UTF8), answer);
        var content = new ByteArrayContent(body.ToArray());
        content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
        var response = new HttpResponseMessage(HttpStatusCode.OK)
        {
            Content = content,
            RequestMessage = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/Abo/GetStammdaten"),
        };
        // ServiceAnswer`1 is the CLR name of the generic envelope with one type parameter;
        // PayloadType carries the payload type's short name, which is String for string.
        response.Headers.Add("Wrapper", "ServiceAnswer`1");
        response.Headers.Add("PayloadType", typeof(T).Name);
        return ReceivedDataContext.ReadFromHttpResponse(response);
    }

    [Fact]
    public void AServiceAnswerEnvelopeRoundTripsAndAFailureBecomesItsException()
    {
        var parser = new ServiceAnswerXmlParser();

        // A successful envelope yields its payload.
        Assert.Equal("Kunde 4711", parser.Parse<string>(Answer(new global::Dralelin.ServiceAnswer<string>("Kunde 4711"))));

        var denied = new global::Dralelin.ServiceAnswer<string> { OperationSuccessfull = false, ServiceMessage = "Keine Berechtigung", StatusCode = HttpStatusCode.Forbidden };
        // A failed envelope with status 403 becomes AccessDeniedException.
        Assert.Throws<AccessDeniedException>(() => parser.Parse<string>(Answer(denied)));
    }

    [Fact]
    public void AServerErrorWithACodeButNoCodeTypeBecomesAServerException()
    {
        // An exception code is set, but there is no code type to map it to.
        var error = new global::Dralelin.LightWeightException(new InvalidOperationException("Vertrag gesperrt")) { ExceptionCode = 7 };
        var failed = new global::Dralelin.ServiceAnswer<string> { OperationSuccessfull = false, ServiceMessage = "Vertrag gesperrt", StatusCode = HttpStatusCode.InternalServerError, Exception = error };

        var thrown = Assert.Throws<ServerException>(() => new ServiceAnswerXmlParser().Parse<string>(Answer(failed)));

        // The thrown exception keeps the envelope's HTTP status and its failure text.
        Assert.Equal(HttpStatusCode.InternalServerError, thrown.HttpStatusCode);
        Assert.Equal("Vertrag gesperrt", thrown.FriendlyMessage);
    }

    private sealed class Thumbprints(params string[] thumbprints) : IThumbprintService
    {
        public string[] GetThumbprints() => thumbprints;
    }

    /// <summary>An inner client that keeps the headers of the last request it was handed.</summary>
    public class HeaderRecorder : DispatchProxy
    {
        public NameValueCollection? Headers { get; private set; }

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            // Takes the call's NameValueCollection argument, or null when there is none; a call
            // with two of them would throw.
            Headers = args?.OfType<NameValueCollection>().SingleOrDefault();
            // Returns null for every call, which is enough because the test only looks at the
            // headers.
            return null;
        }
    }

    [Fact]
    public void AStreamUploadCarriesTheLoginHeadersLikeEveryOtherRequest()
    {
        var inner = DispatchProxy.Create<IDralelinRpcClient, HeaderRecorder>();
        // The proxy is an instance of a type derived from HeaderRecorder, so it can be cast
        // through object.
        var recorder = (HeaderRecorder)(object)inner;
        var client = new AuthenticatingDralelinRpcClient(inner, Encoding.UTF8) { UserName = "anna@example.org", Password = "Geheim12!" };

        // This overload passes an empty header collection, which must arrive with the login added.
        client.Post<string>(DralelinModule.None, "Upload", new NameValueCollection(), new MemoryStream([1, 2, 3]), (_, _) => { });
        // The user name arrives URL-encoded, with @ as %40, and the password as given.
        Assert.Contains(Tuple.Create("UserName", "anna%40example.org"), recorder.Headers!);
        Assert.Contains(Tuple.Create("Password", "Geheim12!"), recorder.Headers!);

        // The overload without a header collection still hands the inner client one that holds the
        // login.
        client.Post<string>(DralelinModule.None, "Upload", new MemoryStream([1, 2, 3]), (_, _) => { });
        Assert.Contains(Tuple.Create("UserName", "anna%40example.org"), recorder.Headers!);
    }

    [Fact]
    public void AnUntrustedCertificateIsAcceptedOnlyWithItsPinnedThumbprint()
    {
        // A new self-signed certificate fails chain validation, so only the pin can admit it.
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));

        // The pin is the certificate's SHA-1 hash in lowercase hex, while GetCertHashString gives
        // uppercase, so the match ignores case.
        Assert.True(new HttpsRequestHelperService(new Thumbprints(certificate.GetCertHashString().ToLowerInvariant()))
            .ValidateRemoteCertificate(this, certificate, null, SslPolicyErrors.RemoteCertificateChainErrors));
        // A pin of the right length that is not this certificate's hash is refused.
        Assert.False(new HttpsRequestHelperService(new Thumbprints(new string('A', 40)))
            .ValidateRemoteCertificate(this, certificate, null, SslPolicyErrors.RemoteCertificateChainErrors));
    }
}
