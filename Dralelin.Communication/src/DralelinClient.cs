using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Dralelin.Authorization;
using Dralelin.Communication.Parser;
using Dralelin.Communication.Standard.Connections;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;


namespace Dralelin.Communication
{
    /// <summary>
    /// Represents an higher abstraction layer for the connection object.
    /// </summary>
    public sealed class DralelinClient : IDralelinClient
    {

        #region Fields
        /// <summary>
        /// Guarded by locking on itself; the setter swaps the reference, so a reader and a writer
        /// can briefly lock different instances.
        /// </summary>
        private INetworkConfig config;
        private readonly IQueryStringConverter querystringConverter;

        #endregion

        #region Event Logic

        public event EventHandler<ServiceParserStatusEventArgs> StatusChanged;

        public event EventHandler<ReceivedDataContextEventArgs> DataReceived;

        #endregion


        #region Constructors
        /// <summary>
        /// Creates a new instance of Dralelin client.
        /// </summary>
        /// <param name="url">The base url of the service.</param>
        /// <param name="timeout">The timeout in milliseconds.</param>
        /// <param name="connectionFactory">The connection factory </param>
        /// <param name="httpsRequestHelperService">The helper service used to create the connection.</param>
        public DralelinClient(Uri url, int timeout, IConnectionFactory connectionFactory, IHttpsRequestHelperService httpsRequestHelperService)

            : this(
            new NetworkConfig(url, timeout),
            connectionFactory.CreateConnection(httpsRequestHelperService),
            new List<IPayloadParser> { new ServiceAnswerXmlParser(), new ServiceAnswerByteParser() },
            new InvariantQueryStringConverter())            
        {
            
        }

        /// <summary>
        /// Parsers are tried in enumeration order, and the first whose AllowedContentType matches
        /// the response's content type wins. The query string converter is required and is checked
        /// last, after the assignments above it.
        /// </summary>
        public DralelinClient(INetworkConfig networkConfig, IConnection connection, IEnumerable<IPayloadParser> parser, IQueryStringConverter querystringConverter)
        {
            #region Argument Checks
            if (networkConfig == null)
                throw new ArgumentNullException("networkConfig");
            // A Url is required up front because CreateContext builds every request from it and
            // would otherwise fail on the first call.
            if (networkConfig.Url == null)
                throw new ArgumentException("networkConfig.Url must be set to an instance.", "networkConfig");
            if (connection == null)
                throw new ArgumentNullException("connection");
            if (parser == null)
                throw new ArgumentNullException("parser");
            #endregion

            this.config = networkConfig;
            this.Connection = connection;
            this.Parser = parser;
            this.querystringConverter = querystringConverter ?? throw new ArgumentNullException("querystringConverter");
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reads hand out a clone, so callers cannot change the live configuration by editing the
        /// returned object. Only assigning a whole new config through the setter changes what later
        /// requests use.
        /// </summary>
        public INetworkConfig NetworkConfig
        {
            get
            {
                lock(config)
                    return config.Clone();
            }
            // A null value is accepted here, but the next lock on config or the next CreateContext
            // will then throw.
            set
            {
                lock (config)
                    config = value;
            }
        }

        public IConnection Connection { get; }

        public IEnumerable<IPayloadParser> Parser { get; }
        #endregion

        #region Methods


        #region HTTP GET
        /// <summary>
        /// Every HTTP verb wrapper below funnels into ConnectAndReceive or ConnectAndReceiveAsync.
        /// Those build the request context, raise DataReceived and then choose a parser by content
        /// type.
        /// </summary>
        public TResponsePayload Get<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
        {
            return ConnectAndReceive<TResponsePayload, object>(path, queryString, headers, RestfullHttpMethod.GET, null, customTimeoutMilliSeconds);
        }

        public TResponsePayload Get<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.GET, uploadObject, customTimeoutMilliSeconds);
        }

        public async Task<TResponsePayload> GetAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
        {
            return await ConnectAndReceiveAsync<TResponsePayload, object>(path, queryString, headers, RestfullHttpMethod.GET, null, customTimeoutMilliSeconds);
        }

        public async Task<TResponsePayload> GetAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return await ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.GET, uploadObject, customTimeoutMilliSeconds);
        }
        #endregion

        #region HTTP POST
        /// <summary>
        /// Uploads the data without a request body.
        /// </summary> 
        /// <param name="path">The path where to upload data to.</param>
        /// <param name="queryString">Additional parameters which will be appended to Query-String of the URL.</param>
        /// <param name="headers">Additional http headers for this request.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <typeparam name="TResponsePayload">The type of response payload.</typeparam>
        /// <returns>The received answer of the server.</returns>
        public TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
        {
            return ConnectAndReceive<TResponsePayload, object>(path, queryString, headers, RestfullHttpMethod.POST, null, customTimeoutMilliSeconds);
        }


        /// <summary>
        /// Uploads the specified stream.
        /// </summary>
        /// <typeparam name="TResponsePayload">The type of response payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadStream">The stream to upload.</param>
        /// <param name="progressCallbackAction">Reports the upload progress.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        public TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeoutMilliSeconds = null)
        {
            // The stream upload path calls the connection directly rather than going through
            // ConnectAndReceive. It must therefore raise DataReceived and select the parser
            // itself, in the same order.
            RequestContext context = CreateContext(path, queryString, headers, RestfullHttpMethod.POST, customTimeoutMilliSeconds);
            ReceivedDataContext result = Connection.Connect(context, uploadStream, progressCallbackAction);
            this.OnDataReceived(result);

            IPayloadParser payloadParser = GetPayloadParser(result);

            return ParsePayload<TResponsePayload>(result, payloadParser);

        }


        /// <summary>
        /// Uploads the specified data.
        /// </summary>
        /// <typeparam name="TRequestPayload">The type of request payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadObject">The upload data.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.POST, uploadObject, customTimeoutMilliSeconds);
        }




        /// <summary>
        /// Asynchronously posts without a request body.
        /// </summary>
        /// <typeparam name="TResponsePayload">The type of response payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <returns>A task containing the received answer of the server.</returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
        {
            return await ConnectAndReceiveAsync<TResponsePayload, object>(path, queryString, headers, RestfullHttpMethod.POST, null, customTimeoutMilliSeconds);
        }

        /// <summary>
        /// Asynchronously posts the specified stream.
        /// </summary>
        /// <typeparam name="TResponsePayload">The type of response payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadStream">The stream to upload.</param>
        /// <param name="progressCallbackAction">Reports the upload progress.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeoutMilliSeconds = null)
        {
            RequestContext context = CreateContext(path, queryString, headers, RestfullHttpMethod.POST, customTimeoutMilliSeconds);
            ReceivedDataContext result = await Connection.ConnectAsync(context, uploadStream, progressCallbackAction);
            this.OnDataReceived(result);

            IPayloadParser payloadParser = GetPayloadParser(result);

            return ParsePayload<TResponsePayload>(result, payloadParser);
        }

        /// <summary>
        /// Asynchronously post the specified data.
        /// </summary>
        /// <typeparam name="TRequestPayload">The type of the payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadObject">The data to be uploaded.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <returns>A task containing the received answer of the server.</returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return await ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.POST, uploadObject, customTimeoutMilliSeconds);
        }
        #endregion

        #region HTTP PUT
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.PUT, uploadObject, customTimeoutMilliSeconds);
        }

        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return await ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.PUT, uploadObject, customTimeoutMilliSeconds);
        }
        #endregion

        #region HTTP DELETE
        public TResponsePayload Delete<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
        {
            return ConnectAndReceive<TResponsePayload, object>(path, queryString, headers, RestfullHttpMethod.DELETE, null, customTimeoutMilliSeconds);
        }

        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.DELETE, uploadObject, customTimeoutMilliSeconds);
        }

        public async Task<TResponsePayload> DeleteAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
        {
            return await ConnectAndReceiveAsync<TResponsePayload, object>(path, queryString, headers, RestfullHttpMethod.DELETE, null, customTimeoutMilliSeconds);
        }

        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return await ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.DELETE, uploadObject, customTimeoutMilliSeconds);
        }
        #endregion

        #region HTTP Content-Stream Download via POST
        /// <summary>
        /// Downloads the specified path.
        /// </summary>
        /// <typeparam name="TRequestPayload">The type of the payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadObject">The upload object.</param>
        /// <param name="returnHeaders">The headers received from the server.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <returns>The received downloaded Content-Stream from the server.</returns>
        public Stream Download<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, out FastMultiMap<string, string> returnHeaders, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            // Passing true for completeOnHeadersReceived lets the connection finish once headers
            // arrive. That way the body can be read as a stream instead of being buffered first.
            return ConnectAndReceive<Stream, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.POST, uploadObject, customTimeoutMilliSeconds, out returnHeaders, true);
        }
        
        /// <summary>
        /// Downloads the specified path.
        /// </summary>
        /// <typeparam name="TRequestPayload">The type of the payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadObject">The upload object.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <returns>The received downloaded Content-Stream from the server.</returns>
        public Stream Download<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return ConnectAndReceive<Stream, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.POST, uploadObject, customTimeoutMilliSeconds, true);
        }

        /// <summary>
        /// Downloads the specified path.
        /// </summary>
        /// <typeparam name="TRequestPayload">The type of the payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadObject">The upload object.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <returns>An asynchronous Task containing the received downloaded Content-Stream and the received headers from the server.</returns>
        public async Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return await ConnectAndReceiveAndReturnHeadersAsync<Stream, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.POST, uploadObject, customTimeoutMilliSeconds, true);
        }

        /// <summary>
        /// Downloads the specified path.
        /// </summary>
        /// <typeparam name="TRequestPayload">The type of the payload.</typeparam>
        /// <param name="path">The path.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="uploadObject">The upload object.</param>
        /// <param name="customTimeoutMilliSeconds">Optional. Replaces the global timeout configured within the configurator for a single request.</param>
        /// <returns>An asynchronous Task containing the received downloaded Content-Stream from the server.</returns>
        public async Task<Stream> DownloadAsync<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
        {
            return await ConnectAndReceiveAsync<Stream, TRequestPayload>(path, queryString, headers, RestfullHttpMethod.POST, uploadObject, customTimeoutMilliSeconds, true);
        }
        #endregion
        #region Connect and receive

        #region Blocking calls

        public TResponsePayload ConnectAndReceive<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, TRequestPayload uploadData) where TRequestPayload : class
        {
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(path, queryString, headers, method, uploadData, null);
        }

        /// <summary>
        /// When customTimeoutMilliSeconds is null, the timeout from the current network
        /// configuration is used.
        /// </summary>
        public TResponsePayload ConnectAndReceive<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, TRequestPayload uploadData, int? customTimeoutMilliSeconds, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            RequestContext context = this.CreateContext(path, queryString, headers, method, customTimeoutMilliSeconds);
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(context, uploadData, completeOnHeadersReceived);
        }

        public TResponsePayload ConnectAndReceive<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, TRequestPayload uploadData, int? customTimeoutMilliSeconds, out FastMultiMap<string, string> returnHeaders, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            RequestContext context = this.CreateContext(path, queryString, headers, method, customTimeoutMilliSeconds);
            return ConnectAndReceive<TResponsePayload, TRequestPayload>(context, uploadData, out returnHeaders, completeOnHeadersReceived);
        }

        public TResponsePayload ConnectAndReceive<TResponsePayload, TRequestPayload>(RequestContext context, TRequestPayload uploadData, out FastMultiMap<string, string> returnHeaders, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            // DataReceived is raised before parser lookup, so subscribers see every answer,
            // including one with an unsupported content type that then throws.
            ReceivedDataContext result = Connection.Connect<TRequestPayload>(context, uploadData, completeOnHeadersReceived);
            this.OnDataReceived(result);
            // The headers are assigned before parsing, but if parsing throws, the out value never
            // reaches the caller.
            returnHeaders = result.Headers;
            IPayloadParser payloadParser = GetPayloadParser(result);

            return ParsePayload<TResponsePayload>(result, payloadParser);
        }

        public TResponsePayload ConnectAndReceive<TResponsePayload, TRequestPayload>(RequestContext context, TRequestPayload uploadData, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            ReceivedDataContext result = Connection.Connect<TRequestPayload>(context, uploadData, completeOnHeadersReceived);
            this.OnDataReceived(result);
            IPayloadParser payloadParser = GetPayloadParser(result);

            return ParsePayload<TResponsePayload>(result, payloadParser);
        }
        #endregion

        #region Non-Blocking calls

        public async Task<TResponsePayload> ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, TRequestPayload uploadData) where TRequestPayload : class
        {
            return await ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, method, uploadData, null);
        }

        public async Task<TResponsePayload> ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, TRequestPayload uploadData, int? customTimeoutMilliSeconds, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            RequestContext context = this.CreateContext(path, queryString, headers, method, customTimeoutMilliSeconds);
            return await ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(context, uploadData, completeOnHeadersReceived);
        }

        public async Task<TResponsePayload> ConnectAndReceiveAsync<TResponsePayload, TRequestPayload>(RequestContext context, TRequestPayload uploadData, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            ReceivedDataContext result = await Connection.ConnectAsync<TRequestPayload>(context, uploadData, completeOnHeadersReceived);
            this.OnDataReceived(result);

            IPayloadParser payloadParser = GetPayloadParser(result);

            return ParsePayload<TResponsePayload>(result, payloadParser);
        }

        public async Task<Tuple<TResponsePayload, FastMultiMap<string, string>>> ConnectAndReceiveAndReturnHeadersAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, TRequestPayload uploadData, int? customTimeoutMilliSeconds, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            RequestContext context = this.CreateContext(path, queryString, headers, method, customTimeoutMilliSeconds);
            return await ConnectAndReceiveAndReturnHeadersAsync<TResponsePayload, TRequestPayload>(context, uploadData, completeOnHeadersReceived);
        }

        public async Task<Tuple<TResponsePayload, FastMultiMap<string, string>>> ConnectAndReceiveAndReturnHeadersAsync<TResponsePayload, TRequestPayload>(RequestContext context, TRequestPayload uploadData, bool completeOnHeadersReceived = false) where TRequestPayload : class
        {
            ReceivedDataContext result = await Connection.ConnectAsync<TRequestPayload>(context, uploadData, completeOnHeadersReceived);
            this.OnDataReceived(result);

            IPayloadParser payloadParser = GetPayloadParser(result);

            // The same received headers instance is returned next to the parsed payload.
            return Tuple.Create(ParsePayload<TResponsePayload>(result, payloadParser), result.Headers);
        }
        #endregion

        /// <summary>
        /// Both queryString and headers must be non-null; callers with nothing to send pass empty
        /// collections.
        /// </summary>
        private RequestContext CreateContext(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, RestfullHttpMethod method, int? customTimeoutMilliSeconds)
        {
            Assert.NotNull(queryString, "queryString");
            Assert.NotNull(headers, "headers");

            INetworkConfig tempConfig = null;
            // NetworkConfig already locks and clones, so this outer lock only re-enters the same
            // monitor.
            lock (config)
            {
                tempConfig = this.NetworkConfig;
            }
            string baseUrl = tempConfig.Url.ToString();
            int timeoutMilliSeconds = tempConfig.TimeoutMilliSeconds;

            if (customTimeoutMilliSeconds.HasValue)
            {
                timeoutMilliSeconds = customTimeoutMilliSeconds.Value;
            }
            var uri = new Uri(baseUrl + path);

            return new RequestContext()
            {
                Url = uri,
                TimeoutMilliSeconds = timeoutMilliSeconds,
                QueryString = querystringConverter.ConvertQueryStringParameters(queryString),
                Method = method,
                Headers = headers
            };
        }

        private void OnDataReceived(ReceivedDataContext dataContext)
        {
            this.DataReceived?.Invoke(this, new ReceivedDataContextEventArgs(dataContext));
        }

        private IPayloadParser GetPayloadParser(ReceivedDataContext dataContext)
        {
            // The content type must match exactly, ignoring case. A value carrying extra
            // parameters, such as a charset suffix, matches no parser unless AllowedContentType
            // contains the same text.
            IPayloadParser payloadParser = this.Parser.FirstOrDefault(p => string.Equals(dataContext.ContentType, p.AllowedContentType, StringComparison.OrdinalIgnoreCase));
            if (payloadParser != null)
            {
                return payloadParser;

            }

            // The message shown to the user is localized German text. The content type and status
            // code go only to the log below, not into the exception.
            var exception = new ParserNotSupportedException(
                $"Der Client hat eine unerwartete Antwort bei Anfrage erhalten.{Environment.NewLine}" +
                $"Bitte überprüfen Sie Ihre Netzwerkeinstellungen und versuchen Sie es erneut.{Environment.NewLine}" +
                $"Sollte das Problem weiterhin bestehen, wenden Sie sich an Ihren Systemadministrator.{Environment.NewLine}");
            Log.Error("Fehler beim Verarbeiten der Antwort des Servers", exception);
            Log.Error($"ContentType: {dataContext.ContentType}, Code: {dataContext.StatusCode}");
            throw exception;
        }

        private TResponsePayload ParsePayload<TResponsePayload>(ReceivedDataContext dataContext, IPayloadParser payloadParser)
        {
            try
            {
                // The client's current StatusChanged delegate is attached only while this single
                // parse runs and is detached in finally, even if parsing throws. The delegate is
                // read when attaching, so subscribers added mid-parse are not forwarded.
                payloadParser.StatusChanged += this.StatusChanged;
                return payloadParser.Parse<TResponsePayload>(dataContext);
            }
            finally
            {
                payloadParser.StatusChanged -= this.StatusChanged;
            }
        }
        #endregion
        #endregion

        #region Legacy
        /// <summary>
        /// This is kept for API compatibility; the body intentionally does nothing.
        /// </summary>
        [Obsolete("User Dralelin-Connect-Token, no actual implementation", false)]

        public void SetLoginInformation(LoginInformation loginInformation)
        {

        }

        [Obsolete("User Dralelin-Connect-Token, no actual implementation", false)]
        public void SetAuthentiactionResult(AuthenticationResult result)
        {
        }

        #endregion
        #region Logging
        private static readonly ILog Log = LogManager.GetLog(typeof(DralelinClient));
        #endregion
    }
}
