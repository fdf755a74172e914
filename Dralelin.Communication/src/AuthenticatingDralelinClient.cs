using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using Dralelin.Authorization;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using static Briraria.Unmanaged.Extensions.SecureStringExtensions;

namespace Dralelin.Communication;

/// <summary>
/// IDralelinClient handler at client side that takes care of the user and, if existent, mandant information insertion in the request.
/// </summary>
public class AuthenticatingDralelinClient : IDralelinClient
{
    #region Members

    /// <summary>
    /// The main dralelin client.
    /// </summary>
    private readonly IDralelinClient client;

    /// <summary>
    /// The headers that should be attached to the request.
    /// </summary>
    private readonly NameValueCollection attachedHeaders = new();
    #endregion

    /// <summary>
    /// <see cref="IDralelinClient.DataReceived"/>
    /// </summary>
    public event EventHandler<ReceivedDataContextEventArgs> DataReceived
    {
        // Handlers are subscribed directly on the inner client, so the sender they receive is the
        // inner client, not this wrapper. Removing a handler only works with the same delegate
        // instance that was added.
        add => client.DataReceived += value;
        remove => client.DataReceived -= value;
    }

    /// <summary>
    /// <see cref="IDralelinClient.NetworkConfig"/>
    /// </summary>
    public INetworkConfig NetworkConfig
    {
        // The config is read from and written to the inner client itself, so a change made through
        // either object is seen by both.
        get => client.NetworkConfig;
        set => client.NetworkConfig = value;
    }

    /// <summary>
    /// Raised only through the forwarding lambda attached in AddClientStatusChange. The sender
    /// passed on is the inner client's sender.
    /// </summary>
    public event EventHandler<Dralelin.Communication.Parser.ServiceParserStatusEventArgs> StatusChanged;
    
    #region Constructor
    /// <summary>
    /// Instantiates a new AuthenticatingDralelinClient, that handles user and optionally mandant information.
    /// Adds the current machine's name to all request headers
    /// </summary>
    /// <param name="client">The dralelin client to use for sending requests. Can't be <c>null</c>.</param>
    public AuthenticatingDralelinClient(IDralelinClient client)
    {
        Assert.NotNull(client, nameof(client));
        // The machine name is read once here and sent unchanged for the lifetime of this instance.
        attachedHeaders.Add(DralelinHeaderKey.ComputerName.ToString(), Environment.MachineName);
        // The mandant id starts as "0", so every request carries a mandant id header even before
        // SetAuthentiactionResult is called.
        attachedHeaders.Add(DralelinHeaderKey.MandantId.ToString(), 0.ToString());
        // The field must be assigned before AddClientStatusChange, because that method subscribes
        // through this field.
        this.client = client;
        AddClientStatusChange();
    }

    #endregion

    #region Methods

    #region IDralelinClient implementations that attach username etc to the request

    /// <summary>
    /// <see cref="IDralelinClient.Get{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/>
    /// </summary>
    public TResponsePayload Get<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
    {
        // Each call adds the attached headers to the caller's own collection in place before
        // passing that same collection on. A collection reused for several calls therefore already
        // holds these keys afterwards.
        AttachHeaders(headers);
        return client.Get<TResponsePayload>(path, queryString, headers, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Get{TResponsePayload, TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Get<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Get<TResponsePayload, TRequestPayload>(path, queryString, headers, uploadObject, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.GetAsync{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> GetAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
    {
        AttachHeaders(headers);
        return await client.GetAsync<TResponsePayload>(path, queryString, headers, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.GetAsync{TResponsePayload, TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> GetAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.GetAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, uploadObject, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Post{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Stream, Action{long, long}, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeoutMilliSeconds = null)
    {
        AttachHeaders(headers);
        return client.Post<TResponsePayload>(path, queryString, headers, uploadStream, progressCallbackAction, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Post{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
    {
        AttachHeaders(headers);
        return client.Post<TResponsePayload>(path, queryString, headers, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Post{TRequestPayload, TResponsePayload}(string, TRequestPayload, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Post<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Post<TRequestPayload, TResponsePayload>(path, uploadObject, queryString, headers, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.PostAsync{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/>
    /// </summary>
    public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
    {
        AttachHeaders(headers);
        return await client.PostAsync<TResponsePayload>(path, queryString, headers, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.PostAsync{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Stream, Action{long, long}, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeoutMilliSeconds = null)
    {
        AttachHeaders(headers);
        return await client.PostAsync<TResponsePayload>(path, queryString, headers, uploadStream, progressCallbackAction, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.PostAsync{TRequestPayload, TResponsePayload}(string, TRequestPayload, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.PostAsync<TRequestPayload, TResponsePayload>(path, uploadObject, queryString, headers, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Put{TResponsePayload, TRequestPayload}(string, TRequestPayload, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Put<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Put<TResponsePayload, TRequestPayload>(path, uploadObject, queryString, headers, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.PutAsync{TResponsePayload, TRequestPayload}(string, TRequestPayload, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.PutAsync<TResponsePayload, TRequestPayload>(path, uploadObject, queryString, headers, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Delete{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Delete<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
    {
        AttachHeaders(headers);
        return client.Delete<TResponsePayload>(path, queryString, headers, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Delete{TResponsePayload, TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Delete<TResponsePayload, TRequestPayload>(path, queryString, headers, uploadObject, customTimeout);
    }
    /// <summary>
    /// <see cref="IDralelinClient.DeleteAsync{TResponsePayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, Nullable{int})"/>
    /// </summary>
    public async Task<TResponsePayload> DeleteAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
    {
        AttachHeaders(headers);
        return await client.DeleteAsync<TResponsePayload>(path, queryString, headers, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.DeleteAsync{TResponsePayload, TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.DeleteAsync<TResponsePayload, TRequestPayload>(path, queryString, headers, uploadObject, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Download{TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, out FastMultiMap{string, string}, Nullable{int})"/> 
    /// </summary>
    public Stream Download<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, out FastMultiMap<string, string> returnHeaders, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Download(path, queryString, headers, uploadObject, out returnHeaders, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.Download{TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public Stream Download<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return client.Download(path, queryString, headers, uploadObject, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.DownloadAndReturnHeadersAsync{TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.DownloadAndReturnHeadersAsync<TRequestPayload>(path, queryString, headers, uploadObject, customTimeoutMilliSeconds);
    }
    /// <summary>
    /// <see cref="IDralelinClient.DownloadAsync{TRequestPayload}(string, IEnumerable{KeyValuePair{string, object}}, NameValueCollection, TRequestPayload, Nullable{int})"/> 
    /// </summary>
    public async Task<Stream> DownloadAsync<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
    {
        AttachHeaders(headers);
        return await client.DownloadAsync(path, queryString, headers, uploadObject, customTimeoutMilliSeconds);
    }
    

    #endregion

    /// <summary>
    /// Sets the login information to be attached to each request that is sent using this <see cref="AuthenticatingDralelinClient"/>.
    /// Including the mandant id of <paramref name="loginInformation"/> if specified.
    /// </summary>
    /// <param name="loginInformation">The login information to attach to each request. Can't be <c>null</c>.</param>
    public void SetLoginInformation(LoginInformation loginInformation)
    {
        // The check runs before the lock is taken, so a null argument leaves the attached headers
        // untouched.
        Assert.NotNull(loginInformation, nameof(loginInformation));

        // Takes the same lock as AttachHeaders, so a request never sees a user name without its
        // matching password.
        lock (attachedHeaders)
        {
            if (loginInformation.LoggedIn)
            {
                // Removing the keys before adding them keeps one entry per key when the login is
                // set more than once.
                attachedHeaders.Remove(DralelinHeaderKey.UserName.ToString());
                attachedHeaders.Remove(DralelinHeaderKey.Password.ToString());
                attachedHeaders.Add(DralelinHeaderKey.UserName.ToString(), loginInformation.EncodedUserName);
                // The password is read out of the SecureString as a plain string and HTML-encoded
                // here. The user name is taken as already encoded by LoginInformation.
                attachedHeaders.Add(DralelinHeaderKey.Password.ToString(), HttpUtility.HtmlEncode(loginInformation.SecurePassword.UnsecureString()));
                return;
            }
            // When not logged in, both credentials are removed and later requests carry neither of
            // them. The mandant id header is left as it is.
            attachedHeaders.Remove(DralelinHeaderKey.UserName.ToString());
            attachedHeaders.Remove(DralelinHeaderKey.Password.ToString());
        }
    }

    /// <summary>
    /// Sets the mandant from an <see cref="AuthenticationResult"/>.
    /// Called after the authentication on serverside to add the serverside information (the <see cref="Mandant"/> id) to each request this <see cref="AuthenticatingDralelinClient"/> sends.
    /// </summary>
    /// <param name="result">The login result containing an account with mandant information.</param>
    public void SetAuthentiactionResult(AuthenticationResult result)
    {
        // All three checks run before the lock is taken, so a result with a missing account or
        // mandant leaves the headers unchanged.
        Assert.NotNull(result, nameof(result));
        Assert.NotNull(result.Account, "result.Account");
        Assert.NotNull(result.Account.Mandant, "result.Account.Mandant");
        lock (attachedHeaders)
        {
            if(result.AuthenticationSuccessful)
            {
                attachedHeaders.Remove(DralelinHeaderKey.MandantId.ToString());
                // The invariant culture keeps the id's text the same whatever the culture of the
                // calling thread.
                attachedHeaders.Add(DralelinHeaderKey.MandantId.ToString(), result.Account.Mandant.Id.ToString(CultureInfo.InvariantCulture));
                return;
            }
            // A failed authentication resets the mandant id to "0" instead of removing it, so the
            // header is always present.
            attachedHeaders.Remove(DralelinHeaderKey.MandantId.ToString());
            attachedHeaders.Add(DralelinHeaderKey.MandantId.ToString(), 0.ToString());
        }
    }

    /// <summary>
    /// Adds the <see cref="NameValueCollection"/> of this <see cref="AuthenticatingDralelinClient"/> to the given <paramref name="headers"/>.
    /// If <paramref name="headers"/> already contain a mandant id, the attached headers other than the mandant id whose keys are not yet present are added;
    /// otherwise only the attached headers whose keys are not yet present in <paramref name="headers"/> are added.
    /// </summary>
    /// <param name="headers">The headers to attach the <see cref="AuthenticatingDralelinClient"/>s to. Can't be <c>null</c>.</param>
    private void AttachHeaders(NameValueCollection headers)
    {
        Assert.NotNull(headers, nameof(headers));
        lock (attachedHeaders)
        {
            // A mandant id supplied by the caller takes precedence, and the attached mandant id is
            // left out. Other attached headers are only added when the caller does not already
            // have the same key.
            if (headers.AllKeys.Contains(DralelinHeaderKey.MandantId.ToString()))
            {
                var filteredHeaders = attachedHeaders.Where(k => k.Item1.Equals(DralelinHeaderKey.MandantId.ToString(), StringComparison.Ordinal) is false && headers.AllKeys.Contains(k.Item1) is false);
                headers.Add(filteredHeaders);
            }
            else
            {
                // Without a caller mandant id, only attached headers whose keys the caller does
                // not already have are added, so caller values are never overridden.
                headers.Add(attachedHeaders.Where(h => headers.AllKeys.Contains(h.Item1) is false));
            }
        }
    }
    private void AddClientStatusChange()
    {
        // The subscription is never removed, so the inner client keeps this wrapper reachable for
        // as long as the inner client exists.
        client.StatusChanged += (sender, e) => StatusChanged?.Invoke(sender, e);
    }

    #endregion
}
