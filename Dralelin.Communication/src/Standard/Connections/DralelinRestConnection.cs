using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using System.Threading;
using System.Threading.Tasks;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Briraria.Storage;
using Dralelin.Authentication;
using Dralelin.Communication.Communication.Connections;
using Dralelin.Communication.Standard.Connections.Content;
using Dralelin.Infrastructure.Authentication;
using Timeout = System.Threading.Timeout;

namespace Dralelin.Communication.Standard.Connections
{
    /// <summary>
    ///     Klasse stellt Methoden zum verbinden zu einem Rest-Endpunkt des Dralelin zur Verfügung.
    /// </summary>
    public sealed class DralelinRestConnection : IConnection
    {
        /// <summary>
        ///     Der <see cref="ILog"/> der <see cref="DralelinRestConnection"/>.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLog(typeof(DralelinRestConnection));

        /// <summary>
        /// One client per connection; it keeps the handler chosen in the constructor, so
        /// authentication type and certificate callback cannot change afterwards.
        /// </summary>
        private readonly HttpClient httpClient;
        private readonly Version httpRequestMessageVersion;


        /// <summary>
        ///     Ruft eine neue <see cref="DralelinRestConnection"/>-Instanz mit einem geerbten <see cref="HttpClientHandler"/> auf.
        /// </summary>
        /// <param name="httpsRequestHelperService">Stellt Methoden zum prüfen von gültigen HTTPS-Zertifikaten zur Verfügung.</param>
        /// <param name="authenticationTypeProvider">Stellt die verwendete Authentifizierungsart zur Verfügung.</param>
        /// <param name="httpMessageHandlerFactory">Stellt den <see cref="IDralelinHttpMessageHandlerFactory"/> zur Verfügung.</param>
        /// <param name="networkCredentialsProvider">Stellt die Benutzerinformationen zum setzendes<see cref="NetworkCredential"/>-Objekts des <see cref="HttpClientHandler"/> zur Verfügung.</param>
        public DralelinRestConnection(IHttpsRequestHelperService httpsRequestHelperService, IAuthenticationTypeProvider? authenticationTypeProvider = null, IDralelinHttpMessageHandlerFactory? httpMessageHandlerFactory = null, INetworkCredentialsProvider? networkCredentialsProvider = null)
        {
            // The helper service is required because the handler binds its certificate callback to
            // it.
            Assert.NotNull(httpsRequestHelperService, nameof(httpsRequestHelperService));
            // Each missing dependency falls back to a default, so a caller may pass only the
            // helper service.
            authenticationTypeProvider ??= new UserPasswordAuthenticationTypeProvider();

            httpMessageHandlerFactory ??= new NetStandardHttpHandlerFactory();
            networkCredentialsProvider ??= new NetworkCredentialsProvider();

            // The factory returns the handler together with the HTTP version, so every request
            // uses the version that fits that handler.
            var (httpMessageHandler, httpRequestVersion) = httpMessageHandlerFactory.CreateHttpMessageHandler(
                httpsRequestHelperService,
                authenticationTypeProvider,
                networkCredentialsProvider);

            httpRequestMessageVersion = httpRequestVersion;
            // The client timeout is disabled; each request is limited by its own token built from
            // the context's milliseconds instead.
            httpClient = new HttpClient(httpMessageHandler) {Timeout = Timeout.InfiniteTimeSpan};
            // With Expect: 100-continue the body is only sent after the server accepts the
            // headers, which avoids streaming a large upload that would be rejected.
            httpClient.DefaultRequestHeaders.ExpectContinue = true;
        }

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin mittels Serialisierung eines beliebigen Objekts im Body der POST-<see cref="HttpWebRequest"/>.
        /// </summary>
        /// <typeparam name="TUploadObject">
        ///     Gibt den Type das Objekts des <paramref name="uploadObject"/>-Parameters an.
        /// </typeparam>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadObject">Das Objekt, welches im Body an den Rest-Endpunkt gesendet wird.</param>
        /// <param name="completeOnHeadersReceived">Default Wert false, blockiert bis die Antwort vollständig gelesen wurde.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        public ReceivedDataContext Connect<TUploadObject>(RequestContext context, TUploadObject uploadObject, bool completeOnHeadersReceived = false) where TUploadObject : class
        {
            // The UploadType header carries the assembly-qualified runtime type name, or an empty
            // string when the object is null.
            return Connect(context, GetUploadContent(uploadObject), uploadObject?.GetType().AssemblyQualifiedName ?? string.Empty, completeOnHeadersReceived);
        }

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin und sendet den <paramref name="uploadStream"/> im Body der POST-<see cref="HttpWebRequest"/>.
        /// </summary>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadStream">Per POST hochzuladende Datei.</param>
        /// <param name="progressCallbackAction">Optionale Callback Methode, welche den aktuellen Fortschritt übergibt.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        public ReceivedDataContext Connect(RequestContext context, Stream uploadStream, Action<long, long> progressCallbackAction)
        {
            // The stream is read in chunks of 81920 bytes and wrapped so that the callback gets
            // (bytes sent, total length) while the body is written.
            return Connect(context, new ProgressableStreamContent(new StreamContent(uploadStream, 81920), progressCallbackAction), ContentTypes.ApplicationStream);
        }

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin mittels Serialisierung eines beliebigen Objekts im Body der POST-<see cref="HttpWebRequest"/> asynchron.
        /// </summary>
        /// <typeparam name="TUploadObject">
        ///     Gibt den Type das Objekts des <paramref name="uploadObject"/>-Parameters an.
        /// </typeparam>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadObject">Das Objekt, welches im Body an den Rest-Endpunkt gesendet wird.</param>
        /// <param name="completeOnHeadersReceived">Default Wert false, blockiert bis die Antwort vollständig gelesen wurde.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        public async Task<ReceivedDataContext> ConnectAsync<TUploadObject>(RequestContext context, TUploadObject uploadObject, bool completeOnHeadersReceived = false) where TUploadObject : class
        {
            return await ConnectAsync(context, GetUploadContent(uploadObject), uploadObject?.GetType().AssemblyQualifiedName ?? string.Empty, completeOnHeadersReceived);
        }

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin und sendet den <paramref name="uploadStream"/> im Body der POST-<see cref="HttpWebRequest"/> asynchron.
        /// </summary>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="uploadStream">Per POST hochzuladende Datei.</param>
        /// <param name="progressCallbackAction">Optionale Callback Methode, welche den aktuellen Fortschritt übergibt.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        public async Task<ReceivedDataContext> ConnectAsync(RequestContext context, Stream uploadStream, Action<long, long> progressCallbackAction)
        {
            return await ConnectAsync(context, new ProgressableStreamContent(new StreamContent(uploadStream, 81920), progressCallbackAction), ContentTypes.ApplicationStream);
        }

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin im Body der POST-<see cref="HttpWebRequest"/>.
        /// </summary>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="httpContent">Die Daten, die in den Context geschrieben werden.</param>
        /// <param name="uploadType">Der Upload-Typ, der im Header übertragen wird.</param>
        /// <param name="completeOnHeadersReceived">Default Wert false, blockiert bis die Antwort vollständig gelesen wurde.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        private ReceivedDataContext Connect(RequestContext context, HttpContent httpContent, string uploadType, bool completeOnHeadersReceived = false)
        {
            // The URI is built before the try block so that each log message inside it can name
            // the request.
            var requestUri = AppendQueryString(context.Url, context.QueryString);

            try
            {
                // A new message is needed for every call, because an HttpRequestMessage cannot be
                // sent twice.
                var httpRequestMessage = new HttpRequestMessage
                {
                    Method = new HttpMethod(context.Method.ToString()),
                    RequestUri = requestUri,
                    Version = httpRequestMessageVersion
                };

                // Headers are added without validation, so non-standard names and values from the
                // context pass unchanged; a rejected entry is dropped silently.
                foreach (var header in context.Headers)
                    httpRequestMessage.Headers.TryAddWithoutValidation(header.Item1, header.Item2);

                // These two headers are added after the context headers; if the context already
                // holds Api or UploadType, both values are sent.
                httpRequestMessage.Headers.TryAddWithoutValidation("Api", "DralelinRest");
                httpRequestMessage.Headers.TryAddWithoutValidation("UploadType", uploadType);

                httpRequestMessage.Content = httpContent;

                // The token source is disposed only after the response has been read, so the
                // timeout covers the whole send.
                using (var tokenSource = new CancellationTokenSource(context.TimeoutMilliSeconds))
                {
                    // ResponseHeadersRead returns once the headers arrive and leaves the body to
                    // be read from the network; ResponseContentRead buffers the full body first.
                    var completionOption = completeOnHeadersReceived ? HttpCompletionOption.ResponseHeadersRead : HttpCompletionOption.ResponseContentRead;

                    // Task.Run moves the send off the caller's synchronization context, so
                    // blocking on Result does not deadlock a UI thread; any error arrives wrapped
                    // in an AggregateException.
                    return ReceivedDataContext.ReadFromHttpResponse(
                        Task.Run(() => httpClient.SendAsync(httpRequestMessage, completionOption, tokenSource.Token)).Result);
                }
            }
            catch (AggregateException exception)
            {
                // A cancellation inside the aggregate means the context timeout was reached; it is
                // turned into a user-facing timeout message.
                foreach (var innerException in exception.InnerExceptions)
                {
                    if (innerException is TaskCanceledException)
                    {
                        Log.Error($"Fehler beim Request: '{requestUri}'.", exception);
                        throw new FriendlyException("Die Verbindung zum Dralelin konnte nicht hergestellt werden:" +
                                                    Environment.NewLine + "Zeitüberschreitung bei der Anfrage.");
                    }
                }

                // Every other aggregate is logged and rethrown unchanged, with the inner
                // exceptions still wrapped.
                Log.Error($"Fehler beim Request: '{requestUri}'.", exception);
                throw;
            }
            catch (Exception e)
            {
                Log.Error($"Fehler beim Request: '{requestUri}'.", e);
                throw;
            }
        }

        /// <summary>
        ///     Verbindet sich über den Rest-Endpunkt des Dralelin asynchron im Body der POST-<see cref="HttpWebRequest"/>.
        /// </summary>
        /// <param name="context">Der Kontext zur Erstellung des <see cref="HttpListenerRequest"/>.</param>
        /// <param name="httpContent">Die Daten, die in den Context geschrieben werden.</param>
        /// <param name="uploadType">Der Upload-Typ, der im Header übertragen wird.</param>
        /// <param name="completeOnHeadersReceived">Default Wert false, blockiert bis die Antwort vollständig gelesen wurde.</param>
        /// <returns>Gibt als <see cref="Stream"/> die Antwort des <see cref="HttpListenerRequest"/> zurück.</returns>
        private async Task<ReceivedDataContext> ConnectAsync(RequestContext context, HttpContent httpContent, string uploadType, bool completeOnHeadersReceived = false)
        {
            // Same as the synchronous variant, but the send is awaited directly.
            var requestUri = AppendQueryString(context.Url, context.QueryString);
            try
            {
                var httpRequestMessage = new HttpRequestMessage
                {
                    Method = new HttpMethod(context.Method.ToString()),
                    RequestUri = requestUri,
                    Version = httpRequestMessageVersion
                };

                foreach (var header in context.Headers)
                    httpRequestMessage.Headers.TryAddWithoutValidation(header.Item1, header.Item2);

                httpRequestMessage.Headers.TryAddWithoutValidation("Api", "DralelinRest");
                httpRequestMessage.Headers.TryAddWithoutValidation("UploadType", uploadType);

                httpRequestMessage.Content = httpContent;

                using (var tokenSource = new CancellationTokenSource(context.TimeoutMilliSeconds))
                {
                    var completionOption = completeOnHeadersReceived ? HttpCompletionOption.ResponseHeadersRead : HttpCompletionOption.ResponseContentRead;
                    // When the timeout fires, await rethrows TaskCanceledException itself rather
                    // than an AggregateException, so it reaches the general catch and is rethrown
                    // as it is.
                    return ReceivedDataContext.ReadFromHttpResponse(
                        await httpClient.SendAsync(httpRequestMessage, completionOption, tokenSource.Token));
                }
            }
            catch (AggregateException exception)
            {
                foreach (var innerException in exception.InnerExceptions)
                {
                    if (innerException is TaskCanceledException)
                    {
                        Log.Error($"Fehler beim Request: '{requestUri}'.", exception);
                        throw new FriendlyException("Die Verbindung zum Dralelin konnte nicht hergestellt werden:" +
                                                    Environment.NewLine + "Zeitüberschreitung bei der Anfrage.");
                    }
                }

                Log.Error($"Fehler beim Request: '{requestUri}'.", exception);
                throw;
            }
            catch (Exception e)
            {
                Log.Error($"Fehler beim Request: '{requestUri}'.", e);
                throw;
            }
        }


        /// <summary>
        ///     Hängt die <see cref="String"/>-Keys und <see cref="Object"/>-Values der <paramref name="querys"/>-MultiMap im Querystring der erstellten <see cref="HttpWebRequest"/>.
        /// </summary>
        /// <param name="uri">Der Uri des Rest-Endpunkts.</param>
        /// <param name="querys">MultiMap die der erstellten <see cref="HttpWebRequest"/> als Querystring angefügt wird.</param>
        /// <returns>Returns the <see cref="Uri"/>.</returns>
        private static Uri AppendQueryString(Uri uri, IMultiMap<string, string> querys)
        {
            // The URI text is used as it stands, so an existing query in the URL would end up with
            // a second '?'.
            var queryString = new StringBuilder(uri.ToString().Trim());

            // A null or empty map leaves the URI unchanged.
            if (querys != null && querys.Groupings.Any())
            {
                queryString.Append('?');

                // Every value of a key becomes its own pair, e.g. {id: [1, 2]} gives "?id=1&id=2".
                // Only values are URL-encoded; keys go in raw.
                querys.Groupings.ForEach(
                    keyValue => keyValue.Value.ForEach(
                        value => queryString.Append($"{keyValue.Key}={System.Web.HttpUtility.UrlEncode(value)}&")));

                // Removes the trailing '&' left by the last pair.
                queryString.Remove(queryString.Length - 1, 1);
            }

            return new Uri(queryString.ToString());
        }

        /// <summary>
        ///     Serialisiert ein XML-codierten <see cref="TUploadObject"/> zu einem <see cref="string"/>-Content.
        /// </summary>
        /// <typeparam name="TUploadObject">Gibt den Typ des <paramref name="uploadObject"/>-Parameters an.</typeparam>
        /// <param name="uploadObject">Kann ein XML-serialisierbares Objekt sein, welches serialisiert wird, die der Upload-Endpunkt erwartet.</param>
        /// <returns>Gibt ein <see cref="StringContent"/> zurück.</returns>
        private static StringContent GetUploadContent<TUploadObject>(TUploadObject uploadObject)
        {
            // Serializes with the static type TUploadObject, not the runtime type, so a subclass
            // with extra members may fail or lose data unless the serializer knows it.
            try
            {
                using (var stringWriter = new StringWriter())
                {
                    XmlSerializerInstanceHolder.Get(typeof(TUploadObject)).Serialize(stringWriter, uploadObject);

                    // Encoding.Unicode sends the body as UTF-16, and the charset parameter in the
                    // content type tells the server so.
                    return new StringContent(stringWriter.ToString(), Encoding.Unicode, "application/xml");
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and rethrown, so callers still see the original serializer
                // exception.
                Log.Error(exception, "Serialisierung der Upload-Daten ist fehlgeschlagen.", exception);
                throw;
            }
        }
    }
}
