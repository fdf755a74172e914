/*
 * Turns a module and method name into a relative path such as "Users/GetAll" and forwards each
 * call to the wrapped IDralelinClient, which receives the same query string, headers, payload and
 * timeout. Status events from that client are re-raised from this object through a handler
 * attached once, in the constructor. The overloads that upload a stream take a DralelinModule,
 * turn it into text with ToString and pass an empty query-string dictionary. Overloads without a
 * timeout parameter leave the choice of timeout to the wrapped client's default.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading.Tasks;
using Dralelin.Communication.Parser;
using Briraria.Collections;
using Briraria.Diagnostics;
using System.Text;

namespace Dralelin.Communication
{
    /// <summary>
    /// Maps a module name plus method name onto a REST path and forwards the call to the wrapped
    /// IDralelinClient.
    /// </summary>
    public class DralelinRpcClient : IDralelinRpcClient
    {
        #region Fields
        /// <summary>
        /// The only collaborator. Every request goes through it, and its StatusChanged event is
        /// what this class forwards.
        /// </summary>
        private readonly IDralelinClient client;
        #endregion

        public DralelinRpcClient(IDralelinClient client)
        {
            Assert.NotNull(client, "client");
            this.client = client;
            // Subscribes to the wrapped client's StatusChanged. The lambda captures this instance,
            // so the wrapped client's handler list keeps this object reachable as long as that
            // client lives.
            this.AddClientStatusChange();
        }

        /// <summary>
        /// Re-raised with the sender supplied by the wrapped client, so handlers see that sender
        /// rather than this RPC client.
        /// </summary>
        public event EventHandler<ServiceParserStatusEventArgs> StatusChanged;

        public TResponsePayload Get<TResponsePayload>(string module, string methodName,IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
        {
            // For example, module "Orders" and methodName "List" become the path "Orders/List".
            return client.Get<TResponsePayload>(ConvertToRestPath(module, methodName), queryString, headers, customTimeout);
        }

        public async Task<TResponsePayload> GetAsync<TResponsePayload>(string dralelinModule, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeout = null)
        {
            return await client.GetAsync<TResponsePayload>(ConvertToRestPath(dralelinModule, methodName), queryString, headers, customTimeout);
        }

        public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, string methodName, NameValueCollection headers, Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeout = null)
        {
            // This overload takes no query string, so a new empty, non-null dictionary is passed.
            // The DralelinClient implementation asserts that its query string is not null.
            return client.Post<TResponsePayload>(ConvertToRestPath(dralelinModule.ToString(), methodName), new Dictionary<string, object>(), headers, uploadStream, progressCallbackAction, customTimeout);
        }

        /// <summary>
        /// Unlike most overloads here, headers come before queryString and there is no timeout, so
        /// the wrapped client's configured timeout applies.
        /// </summary>
        public TResponsePayload Post<TResponsePayload>(string module, string methodName, NameValueCollection headers, IEnumerable<KeyValuePair<string, object>> queryString)
        {
            return client.Post<TResponsePayload>(ConvertToRestPath(module, methodName), queryString, headers);
        }

        public TResponsePayload Post<TRequestPayload, TResponsePayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // The wrapped client's Post takes the upload object before the query string, so the
            // arguments are reordered here.
            return client.Post<TRequestPayload, TResponsePayload>(ConvertToRestPath(module, methodName), uploadObject, queryString, headers, customTimeout);
        }

        public async Task<TResponsePayload> PostAsync<TResponsePayload>(string module, string methodName, NameValueCollection headers, IEnumerable<KeyValuePair<string, object>> queryString)
        {
            return await client.PostAsync<TResponsePayload>(ConvertToRestPath(module, methodName), queryString, headers);
        }

        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            return await client.PostAsync<TRequestPayload,TResponsePayload>(ConvertToRestPath(module, methodName), uploadObject, queryString, headers, customTimeout);
        }

        public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule module, string methodName, NameValueCollection headers, Stream uploadData, Action<long, long> progressCallbackAction, int? customTimeout = null)
        {
            // The module enum is turned into text with ToString before the path is built. The
            // upload stream and progress callback are handed through unchanged.
            return await client.PostAsync<TResponsePayload>(ConvertToRestPath(module.ToString(), methodName), new Dictionary<string, object>(), headers, uploadData, progressCallbackAction, customTimeout);
        }

        public TResponsePayload Put<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            return client.Put<TResponsePayload,TRequestPayload>(ConvertToRestPath(module, methodName), uploadObject, queryString, headers, customTimeout);
        }

        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            return await client.PutAsync<TResponsePayload,TRequestPayload>(ConvertToRestPath(module, methodName), uploadObject, queryString, headers, customTimeout);
        }

        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class

        {
            // The wrapped client's Delete expects the upload object after the headers, unlike its
            // Put and Post, so the argument order here follows each callee.
            return client.Delete<TResponsePayload,TRequestPayload>(ConvertToRestPath(module, methodName), queryString, headers, uploadObject, customTimeout);
        }

        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            return await client.DeleteAsync<TResponsePayload,TRequestPayload>(ConvertToRestPath(module, methodName), queryString, headers, uploadObject, customTimeout);
        }

        public Stream Download<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // The generic request type is inferred from uploadObject, and this overload ignores
            // the response headers.
            return client.Download(ConvertToRestPath(module, methodName), queryString, headers, uploadObject, customTimeout);
        }

        public Stream Download<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, out FastMultiMap<string, string> returnHeaders, int? customTimeout = null) where TRequestPayload : class
        {
            // The out parameter is filled by the wrapped client with the headers it received.
            return client.Download(ConvertToRestPath(module, methodName), queryString, headers, uploadObject, out returnHeaders, customTimeout);
        }

        public async Task<Stream> DownloadAsync<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            return await client.DownloadAsync(ConvertToRestPath(module, methodName), queryString, headers, uploadObject, customTimeout);
        }

        public async Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(string module, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            return await client.DownloadAndReturnHeadersAsync<TRequestPayload>(ConvertToRestPath(module, methodName), queryString, headers, uploadObject, customTimeout);
        }

        private void AddClientStatusChange()
        {
            // The event is read when the handler fires, not when it is attached, so subscribers
            // added to this object after construction still get forwarded events.
            this.client.StatusChanged += (sender, e) => this.StatusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Joins the segments with "/" and strips the trailing separator. For ("Orders", "List"),
        /// the builder holds "Orders/List/", and removing the last character gives "Orders/List".
        /// </summary>
        private static string ConvertToRestPath(params string[] arguments)
        {
            StringBuilder builder = new StringBuilder();
            foreach (string argument in arguments)
            {
                // A null segment becomes just "/" through string concatenation, so (null, "List")
                // produces "/List".
                builder.Append(argument + "/");
            }
            // Each argument appends at least one "/", so for one or more arguments the last
            // character is always that separator. With zero arguments the builder is empty, and
            // Remove would be called with index -1 and throw.
            builder.Remove(builder.Length - 1, 1);
            return builder.ToString();
        }
    }
}
