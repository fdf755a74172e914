using System.Text;
using Briraria.Collections;
using Briraria.Diagnostics;
using System.Collections.Specialized;
using System.Web;

namespace Dralelin.Communication;

/// <summary>
/// RPC client wrapper that keeps login, mandant, authentication type, serial number and encoding
/// headers, and merges them into the headers of each request it forwards.
/// </summary>
public class AuthenticatingDralelinRpcClient : IDralelinRpcClient
{
    #region Members
    /// <summary>
    /// These fields keep the raw values. attachedHeaders holds their URL-encoded forms, written by
    /// the property setters.
    /// </summary>
    private string userName;
    private string password;
    private string mandantId;

    private string authenticationType;
    private string seriennummer;
    private Encoding encoding;

    /// <summary>
    /// The main dralelin client.
    /// </summary>
    private readonly IDralelinRpcClient client;

    public event EventHandler<Dralelin.Communication.Parser.ServiceParserStatusEventArgs> StatusChanged;

    #region Dralelin Headers

    /// <summary>
    /// The setter is only called from the constructor. It must run before any other header property
    /// is set, because those setters encode with this field. Values that are already stored are not
    /// encoded again.
    /// </summary>
    public Encoding Encoding
    {
        get => encoding;
        private set
        {
            encoding = value;
            attachedHeaders.Remove(DralelinHeaderKey.Encoding.ToString());
            // The header carries the encoding's BodyName, for example "utf-8" for UTF-8.
            attachedHeaders.Add(DralelinHeaderKey.Encoding.ToString(), encoding.BodyName);
        }
    }

    public string UserName
    {
        get => userName;
        set
        {
            userName = value;
            attachedHeaders.Remove(DralelinHeaderKey.UserName.ToString());
            // The value is URL-encoded with the current encoding. With UTF-8, "a ä" becomes
            // "a+%c3%a4". A null name is stored as a null value.
            attachedHeaders.Add(DralelinHeaderKey.UserName.ToString(), HttpUtility.UrlEncode(userName, encoding));
        }
    }

    public string Password
    {
        get => password;
        set
        {
            password = value;
            attachedHeaders.Remove(DralelinHeaderKey.Password.ToString());
            attachedHeaders.Add(DralelinHeaderKey.Password.ToString(), HttpUtility.UrlEncode(password, encoding));
        }
    }
    public string MandantId
    {
        get => mandantId;
        set
        {
            // The raw id is kept as given. Only the header copy is URL-encoded.
            mandantId = value;
            attachedHeaders.Remove(DralelinHeaderKey.MandantId.ToString());
            attachedHeaders.Add(DralelinHeaderKey.MandantId.ToString(), HttpUtility.UrlEncode(mandantId, encoding));
        }
    }

    public string AuthenticationType
    {
        get => authenticationType;
        set
        {
            authenticationType = value;
            attachedHeaders.Remove(DralelinHeaderKey.AuthenticationType.ToString());
            attachedHeaders.Add(DralelinHeaderKey.AuthenticationType.ToString(), HttpUtility.UrlEncode(authenticationType, encoding));
        }
    }

    public string Seriennummer
    {
        get => seriennummer;
        set
        {
            seriennummer = value;
            attachedHeaders.Remove(DralelinHeaderKey.Serial.ToString());
            attachedHeaders.Add(DralelinHeaderKey.Serial.ToString(), HttpUtility.UrlEncode(seriennummer, encoding));
        }
    }

    #endregion

    /// <summary>
    /// The headers that should be attached to the request.
    /// </summary>
    private readonly NameValueCollection attachedHeaders = new();
    #endregion

    #region Constructor
    /// <summary>
    /// Instantiates a new AuthenticatingDralelinClient, that handles user and optionally mandant information.
    /// </summary>
    /// <param name="client">The dralelin client to use for sending requests. Can't be <c>null</c>.</param>
    /// <param name="encoding">The encoding header to attach to all requests. The encoding describes what encoding the login- and mandant id header are in. Can't be <c>null</c>.</param>
    public AuthenticatingDralelinRpcClient(IDralelinRpcClient client, Encoding encoding)
    {
        Assert.NotNull(client, nameof(client));
        Assert.NotNull(encoding, nameof(encoding));
        this.client = client;
        // Every status change of the inner client is re-raised with the original sender.
        client.StatusChanged += (sender, e) => StatusChanged?.Invoke(sender, e); //forwards all status change events..
        // Assigning through the property also writes the encoding header.
        Encoding = encoding;
    }
    /// <summary>
    /// Instantiates a new AuthenticatingDralelinClient, that handles user and optionally mandant information.
    /// </summary>
    /// <param name="client">The dralelin client to use for sending requests. Can't be <c>null</c>.</param>
    /// <param name="encoding">The encoding header to attach to all requests. The encoding describes what encoding the login- and mandant id header are in. Can't be <c>null</c>.</param>
    /// <param name="headers">Headers that get encoded and extended by the internal headers.</param>
    public AuthenticatingDralelinRpcClient(IDralelinRpcClient client, Encoding encoding, NameValueCollection headers)
        : this(client, encoding)
    {
        Assert.NotNull(headers, nameof(headers));
        // The caller's collection is encoded and extended in place here. This instance does not
        // keep a reference to it.
        AttachHeaders(headers);
    }

    #endregion

    #region Methods

    /// <summary>
    /// <see cref="IDralelinRpcClient.Get{TResponsePayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Get<TResponsePayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
    {
        AttachHeaders(headers);
        return client.Get<TResponsePayload>(module, methodName, queryString, headers, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.GetAsync{TResponsePayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> GetAsync<TResponsePayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
    {
        AttachHeaders(headers);
        return await client.GetAsync<TResponsePayload>(module, methodName, queryString, headers, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Post{TResponsePayload}(DralelinModule, string, Stream, Action{long, long}, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, string methodName, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeout = null)
    {
        return Post<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), uploadStream, progressCallbackAction, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Post{TResponsePayload}(DralelinModule, string, System.Collections.Specialized.NameValueCollection, Stream, Action{long, long}, Nullable{int})"/>
    /// </summary>
    public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, string methodName, NameValueCollection headers, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeout = null)
    {
        AttachHeaders(headers);
        return client.Post<TResponsePayload>(dralelinModule, methodName, headers, uploadStream, progressCallbackAction, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Post{TResponsePayload}(string, string, NameValueCollection, IEnumerable{KeyValuePair{string, object}})"/>
    /// </summary>
    public TResponsePayload Post<TResponsePayload>(string module, string methodName, NameValueCollection headers, IEnumerable<KeyValuePair<string, object>> queryString)
    {
        AttachHeaders(headers);
        return client.Post<TResponsePayload>(module, methodName, headers, queryString);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Post{TRequestPayload, TResponsePayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/>
    /// </summary>
    public TResponsePayload Post<TRequestPayload, TResponsePayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Post<TRequestPayload, TResponsePayload>(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.PostAsync{TResponsePayload}(string, string, NameValueCollection, IEnumerable{KeyValuePair{string, object}})"/>
    /// </summary>
    public async Task<TResponsePayload> PostAsync<TResponsePayload>(string module, string methodName, NameValueCollection headers, IEnumerable<KeyValuePair<string, object>> queryString)
    {
        AttachHeaders(headers);
        return await client.PostAsync<TResponsePayload>(module, methodName, headers, queryString);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.PostAsync{TResponsePayload, TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/>
    /// </summary>
    public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.PostAsync<TRequestPayload, TResponsePayload>(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.PostAsync{TResponsePayload}(DralelinModule, string, NameValueCollection, Stream, Action{long, long}, Nullable{int})"/>
    /// </summary>
    public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule module, string methodName, NameValueCollection headers, Stream uploadData, Action<long, long> progressCallbackAction, int? customTimeout = null)
    {
        AttachHeaders(headers);
        return await client.PostAsync<TResponsePayload>(module, methodName, headers, uploadData, progressCallbackAction, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Put{TResponsePayload, TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Put<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Put<TResponsePayload, TRequestPayload>(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.PutAsync{TResponsePayload, TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.PutAsync<TResponsePayload, TRequestPayload>(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Delete{TResponsePayload, TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/>
    /// </summary>
    public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Delete<TResponsePayload, TRequestPayload>(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.DeleteAsync{TResponsePayload, TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/>
    /// </summary>
    public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.DeleteAsync<TResponsePayload, TRequestPayload>(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Download{TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public Stream Download<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Download(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.Download{TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, out FastMultiMap{string, string}, Nullable{int})"/> 
    /// </summary>
    public Stream Download<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, out FastMultiMap<string, string> returnHeaders, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Download(module, methodName, queryString, headers, uploadObject, out returnHeaders, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.DownloadAsync{TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<Stream> DownloadAsync<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.DownloadAsync(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// <see cref="IDralelinRpcClient.DownloadAndReturnHeadersAsync{TRequestPayload}(string, string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.DownloadAndReturnHeadersAsync(module, methodName, queryString, headers, uploadObject, customTimeout);
    }

    /// <summary>
    /// Attaches the internal headers, which include information about who is logged into the application with this Check <see cref="IDralelinRpcClient"/> instance.
    /// </summary>
    /// <param name="headers">The headers that will get updated to include the internal headers.</param>
    public void AttachHeaders(NameValueCollection headers)
    {
        Assert.NotNull(headers, nameof(headers));
        // Every value already in the caller's collection is URL-encoded in place. A collection
        // passed in twice is encoded twice, for example "%" becomes "%25" and then "%2525", so a
        // fresh collection is expected for each call. The attached headers are added after this
        // loop, so they are only encoded once, by their setters.
        for (int i = 0; i < headers.Count; i++)
            headers[i] = new(headers[i].Item1, HttpUtility.UrlEncode(headers[i].Item2, encoding));

        lock (attachedHeaders)
        {
            // Try adding everything, but don't overwrite existing values
            //2. Aus absicherungsgründen wird auch headers um die attachedHeaders erweitert.
            headers.Add(attachedHeaders.Where(h => headers.AllKeys.Contains(h.Item1) is false));
        }
    }

    #endregion
}
