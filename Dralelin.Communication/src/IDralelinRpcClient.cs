using Dralelin.Communication.Parser;
using Dralelin.DataTransferObjects;
using Briraria.Collections;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading.Tasks;

namespace Dralelin.Communication
{
    /// <summary>
    /// Only the members without a body must be written by an implementing class. Every overload
    /// with a body is a default interface member that ends in one of them. Default members are not
    /// inherited as class members, so they can be called only through a reference typed as this
    /// interface, unless the class declares its own member of the same signature.
    /// </summary>
    public interface IDralelinRpcClient
    {
        /// <summary>
        /// Declared on the contract so a subscriber needs only this interface. No member shown here
        /// raises it.
        /// </summary>
        event EventHandler<ServiceParserStatusEventArgs> StatusChanged;

        #region Core methods

        /// <summary>
        /// Stream upload is the one core method keyed by the module value rather than its text.
        /// There is no string-module upload, and the DralelinModule upload wrappers call this
        /// directly without ToString(). The meaning of the two long arguments of the progress
        /// callback is set by the implementing class.
        /// </summary>
        TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule,
                                                string methodName,
                                                NameValueCollection headers,
                                                Stream uploadData,
                                                Action<long, long> progressCallbackAction,
                                                int? customTimeout = null);

        /// <summary>
        /// This is the async twin of the stream upload, with the same header, stream, callback and
        /// timeout parameters and the same module-value key.
        /// </summary>
        Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule dralelinModule,
                                                           string methodName,
                                                           NameValueCollection headers,
                                                           Stream uploadData,
                                                           Action<long, long> progressCallbackAction,
                                                           int? customTimeout = null);

        /// <summary>
        /// Every blocking Get overload ends here. Wrappers always pass a query string and a header
        /// set, empty when the caller gave none.
        /// </summary>
        TResponsePayload Get<TResponsePayload>(string dralelinModule,
                                               string methodName,
                                               IEnumerable<KeyValuePair<string, object>> queryString,
                                               NameValueCollection headers,
                                               int? customTimeout = null);

        /// <summary>
        /// This body-less Post takes headers before the query string, the reverse of the overloads
        /// that carry a request object. It has no timeout parameter, so no Post overload without a
        /// request body can set a timeout.
        /// </summary>
        TResponsePayload Post<TResponsePayload>(string dralelinModule,
                                                string methodName,
                                                NameValueCollection headers,
                                                IEnumerable<KeyValuePair<string, object>> queryString);

        /// <summary>
        /// Type arguments here are request first, then response. Put and Delete take them the other
        /// way round, so keep the order in mind when copying a call from one verb to another.
        /// </summary>
        TResponsePayload Post<TRequestPayload, TResponsePayload>(string dralelinModule,
                                                                 string methodName,
                                                                 IEnumerable<KeyValuePair<string, object>> queryString,
                                                                 NameValueCollection headers,
                                                                 TRequestPayload uploadObject,
                                                                 int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Type arguments are response first, then request, the reverse of Post.
        /// </summary>
        TResponsePayload Put<TResponsePayload, TRequestPayload>(string dralelinModule,
                                                                string methodName,
                                                                IEnumerable<KeyValuePair<string, object>> queryString,
                                                                NameValueCollection headers,
                                                                TRequestPayload uploadObject,
                                                                int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Type arguments are response first, then request, the reverse of Post.
        /// </summary>
        TResponsePayload Delete<TResponsePayload, TRequestPayload>(string dralelinModule,
                                                                   string methodName,
                                                                   IEnumerable<KeyValuePair<string, object>> queryString,
                                                                   NameValueCollection headers,
                                                                   TRequestPayload uploadObject,
                                                                   int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Core stream download, which returns the response body as a raw stream instead of a
        /// parsed payload. Wrappers always supply a query string and headers, empty when not given.
        /// </summary>
        Stream Download<TRequestPayload>(string module,
                                         string methodName,
                                         IEnumerable<KeyValuePair<string, object>> queryString,
                                         NameValueCollection headers,
                                         TRequestPayload uploadObject,
                                         int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// This is the same call as the download above, and it also hands back the response headers
        /// through the out parameter. It cannot be made async in this shape, which is why the async
        /// form returns a Tuple instead.
        /// </summary>
        Stream Download<TRequestPayload>(string module,
                                         string methodName,
                                         IEnumerable<KeyValuePair<string, object>> queryString,
                                         NameValueCollection headers,
                                         TRequestPayload uploadObject,
                                         out FastMultiMap<string, string> returnHeaders,
                                         int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Every async Get overload ends here, with the same empty-default rules as the blocking
        /// Get.
        /// </summary>
        Task<TResponsePayload> GetAsync<TResponsePayload>(string dralelinModule,
                                                          string methodName,
                                                          IEnumerable<KeyValuePair<string, object>> queryString,
                                                          NameValueCollection headers,
                                                          int? customTimeout = null);

        /// <summary>
        /// Async body-less Post keeps the blocking form's order of headers before the query string,
        /// and likewise has no timeout.
        /// </summary>
        Task<TResponsePayload> PostAsync<TResponsePayload>(string dralelinModule,
                                                           string methodName,
                                                           NameValueCollection headers,
                                                           IEnumerable<KeyValuePair<string, object>> queryString);

        /// <summary>
        /// Type arguments are request first, then response, as in blocking Post.
        /// </summary>
        Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string dralelinModule,
                                                                            string methodName,
                                                                            IEnumerable<KeyValuePair<string, object>> queryString,
                                                                            NameValueCollection headers,
                                                                            TRequestPayload uploadObject,
                                                                            int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Type arguments are response first, then request, the reverse of PostAsync.
        /// </summary>
        Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string dralelinModule,
                                                                           string methodName,
                                                                           IEnumerable<KeyValuePair<string, object>> queryString,
                                                                           NameValueCollection headers,
                                                                           TRequestPayload uploadObject,
                                                                           int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Type arguments are response first, then request, the reverse of PostAsync.
        /// </summary>
        Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string dralelinModule,
                                                                              string methodName,
                                                                              IEnumerable<KeyValuePair<string, object>> queryString,
                                                                              NameValueCollection headers,
                                                                              TRequestPayload uploadObject,
                                                                              int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Async core download without response headers. Use DownloadAndReturnHeadersAsync when the
        /// headers are needed.
        /// </summary>
        Task<Stream> DownloadAsync<TRequestPayload>(string module,
                                                    string methodName,
                                                    IEnumerable<KeyValuePair<string, object>> queryString,
                                                    NameValueCollection headers,
                                                    TRequestPayload uploadObject,
                                                    int? customTimeout = null) where TRequestPayload : class;

        /// <summary>
        /// Item1 is the downloaded stream and Item2 the response headers. A Tuple stands in for the
        /// out parameter of the blocking form because async methods cannot declare out parameters.
        /// </summary>
        Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(string module,
                                                                                                         string methodName,
                                                                                                         IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                                         NameValueCollection headers,
                                                                                                         TRequestPayload uploadObject,
                                                                                                         int? customTimeout = null) where TRequestPayload : class;

        #endregion

        #region Synchronous methods

        #region Get methods

        /// <summary>
        /// HTTP Get with just a method name and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Get<TResponsePayload>(DralelinModule dralelinModule, string methodName, int? customTimeout = null)
        {
            // The module value becomes text through ToString(), and the string overloads receive
            // exactly that text as the module name. Any change to what ToString() returns changes
            // the name that every DralelinModule overload sends.
            return Get<TResponsePayload>(dralelinModule.ToString(), methodName, customTimeout);
        }

        /// <summary>
        /// HTTP Get with a method name, headers, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Get<TResponsePayload>(DralelinModule dralelinModule, 
                                                      string methodName, 
                                                      NameValueCollection headers, 
                                                      int? customTimeout = null)
        {
            // The string overload adds an empty query string before reaching the core Get.
            return Get<TResponsePayload>(dralelinModule.ToString(), methodName, headers, customTimeout);
        }

        /// <summary>
        /// HTTP Get with a method name, query string, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Get<TResponsePayload>(DralelinModule dralelinModule, 
                                                      string methodName,
                                                      IEnumerable<KeyValuePair<string, object>> queryString,
                                                      int? customTimeout = null)
        {
            // The string overload adds an empty header set before reaching the core Get.
            return Get<TResponsePayload>(dralelinModule.ToString(), methodName, queryString, customTimeout);
        }

        public TResponsePayload Get<TResponsePayload>(DralelinModule dralelinModule,
                                                      string methodName, 
                                                      IEnumerable<KeyValuePair<string, object>> queryString, 
                                                      NameValueCollection headers, 
                                                      int? customTimeout = null)
        {
            // This goes straight to the core Get once the module is converted to text, so no
            // defaults are added here.
            return Get<TResponsePayload>(dralelinModule.ToString(), methodName, queryString, headers, customTimeout);
        }

        #endregion

        #region Post methods

        /// <summary>
        /// Upload a data stream to the specified Dralelin module
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadData"></param>
        /// <param name="progressCallbackAction"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, 
                                                       string methodName, 
                                                       Stream uploadData, 
                                                       Action<long, long> progressCallbackAction, 
                                                       int? customTimeout = null)
        {
            // A new empty header set is supplied. The stream, callback and timeout pass through
            // unchanged, and this method does not read, seek or dispose the stream.
            return Post<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), uploadData, progressCallbackAction, customTimeout);
        }

        /// <summary>
        /// Post with just a method name and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, 
                                                       string methodName)
        {
            // The string overload adds empty headers and an empty query string. This path has no
            // timeout to pass.
            return Post<TResponsePayload>(dralelinModule.ToString(), methodName);
        }

        /// <summary>
        /// Post with a method name, headers, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, 
                                                       string methodName, 
                                                       NameValueCollection headers)
        {
            // The string overload adds an empty query string. There is no timeout on this path.
            return Post<TResponsePayload>(dralelinModule.ToString(), methodName, headers);
        }

        /// <summary>
        /// Post with a method name, query string, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, 
                                                       string methodName,
                                                       IEnumerable<KeyValuePair<string, object>> queryString)
        {
            // The string overload adds an empty header set, placed before the query string as the
            // body-less core expects.
            return Post<TResponsePayload>(dralelinModule.ToString(), methodName, queryString);
        }

        /// <summary>
        /// Post with a method name, headers, query string, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(DralelinModule dralelinModule, 
                                                       string methodName, 
                                                       NameValueCollection headers,
                                                       IEnumerable<KeyValuePair<string, object>> queryString)
        {
            // This goes straight to the body-less core Post, keeping its headers-then-query order.
            return Post<TResponsePayload>(dralelinModule.ToString(), methodName, headers, queryString);
        }

        /// <summary>
        /// Post with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, 
                                                                        string methodName, 
                                                                        TRequestPayload uploadObject, 
                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty query string and an empty header set, then passes
            // the timeout through.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, uploadObject, customTimeout);
        }

        /// <summary>
        /// Post with a method name, headers, and request object paylaod and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, 
                                                                        string methodName, 
                                                                        NameValueCollection headers, 
                                                                        TRequestPayload uploadObject, 
                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty query string. The headers and timeout pass
            // through.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Post with a method name, query string, request object payload, and reponse type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, 
                                                                        string methodName, 
                                                                        IEnumerable<KeyValuePair<string, object>> queryString,
                                                                        TRequestPayload uploadObject, 
                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty header set. The query string and timeout pass
            // through.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, queryString, uploadObject, customTimeout);
        }

        /// <summary>
        /// Post with a method name, headers, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, 
                                                                        string methodName, 
                                                                        IEnumerable<KeyValuePair<string, object>> queryString,
                                                                        NameValueCollection headers, 
                                                                        TRequestPayload uploadObject, 
                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // This goes straight to the core Post; note the query-then-headers order used by every
            // body-carrying call.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, queryString, headers, uploadObject, customTimeout);
        }

        #endregion

        #region Put methods

        /// <summary>
        /// Put a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                       string methodName, 
                                                                       TRequestPayload uploadObject, 
                                                                       int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty query string and an empty header set.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                       string methodName, 
                                                                       NameValueCollection headers, 
                                                                       TRequestPayload uploadObject, 
                                                                       int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty query string.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, query args, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                       string methodName, 
                                                                       IEnumerable<KeyValuePair<string, object>> queryString,
                                                                       TRequestPayload uploadObject, 
                                                                       int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty header set.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, headers, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                       string methodName,
                                                                       IEnumerable<KeyValuePair<string, object>> queryString, 
                                                                       NameValueCollection headers, 
                                                                       TRequestPayload uploadObject, 
                                                                       int? customTimeout = null) where TRequestPayload : class
        {
            // This goes straight to the core Put, with the query string before the headers.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, headers, uploadObject, customTimeout);
        }

        #endregion

        #region Delete methods

        /// <summary>
        /// Delete method with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                          string methodName, 
                                                                          TRequestPayload uploadObject, 
                                                                          int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty query string and an empty header set.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete method with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                          string methodName, 
                                                                          NameValueCollection headers, 
                                                                          TRequestPayload uploadObject, 
                                                                          int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty query string.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete method with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                          string methodName, 
                                                                          IEnumerable<KeyValuePair<string, object>> queryString, 
                                                                          TRequestPayload uploadObject, 
                                                                          int? customTimeout = null) where TRequestPayload : class
        {
            // The string overload adds an empty header set.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete method with a method name, headers, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, string methodName,
                                                                          IEnumerable<KeyValuePair<string, object>> queryString,
                                                                          NameValueCollection headers, TRequestPayload uploadObject,
                                                                          int? customTimeout = null) where TRequestPayload : class
        {
            // This goes straight to the core Delete, with the query string before the headers.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, headers, uploadObject, customTimeout);
        }

        #endregion

        #region Download methods

        /// <summary>
        /// Invokes a named Dralelin method with a stream response
        /// </summary>
        /// <param name="module"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public Stream Download<TRequestPayload>(DralelinModule module, string methodName, NameValueCollection headers, 
                                                TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // No DralelinModule download takes a query string, so a new empty dictionary is always
            // sent. Callers needing query values must use the string overload.
            return Download<TRequestPayload>(module.ToString(), methodName, new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Invokes a named Dralelin method with a stream response and returns the response headers
        /// </summary>
        /// <param name="module"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="returnHeaders"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public Stream Download<TRequestPayload>(DralelinModule module, string methodName, NameValueCollection headers, 
                                                TRequestPayload uploadObject, out FastMultiMap<string, string> returnHeaders,
                                                int? customTimeout = null) where TRequestPayload : class
        {
            // returnHeaders is assigned only by the core call. This method neither reads nor
            // replaces it.
            return Download<TRequestPayload>(module.ToString(), methodName, new Dictionary<string, object>(), headers, uploadObject, out returnHeaders, customTimeout);
        }

        #endregion

        #endregion

        #region Async methods

        #region Get methods

        /// <summary>
        /// HTTP Async Get with just a method name and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName, int? customTimeout = null)
        {
            // Because this wrapper is async, any exception, including one thrown by ToString(), is
            // stored in the returned task and surfaces at the await rather than at the call. On
            // success the core result is passed back unchanged.
            return await GetAsync<TResponsePayload>(dralelinModule.ToString(), methodName, customTimeout);
        }

        /// <summary>
        /// HTTP Async Get with a method name, headers, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName,
                                                                       NameValueCollection headers, int? customTimeout = null)
        {
            // The async string overload adds an empty query string. Exceptions surface at the
            // await, as in the other async wrappers.
            return await GetAsync<TResponsePayload>(dralelinModule.ToString(), methodName, headers, customTimeout);
        }

        /// <summary>
        /// HTTP Async Get with a method name, query string, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName, IEnumerable<KeyValuePair<string, object>> queryString, int? customTimeout = null)
        {
            // The async string overload adds an empty header set.
            return await GetAsync<TResponsePayload>(dralelinModule.ToString(), methodName, queryString, customTimeout);
        }

        /// <summary>
        /// HTTP Async Get with a method name, headers, query string, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="headers"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName,
                                                                       IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, 
                                                                       int? customTimeout = null)
        {
            // This goes straight to the async core Get once the module is converted to text.
            return await GetAsync<TResponsePayload>(dralelinModule.ToString(), methodName, queryString, headers, customTimeout);
        }

        #endregion

        #region Post methods

        /// <summary>
        /// Asynchronous upload of a data stream with a progress callback function
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadData"></param>
        /// <param name="progressCallbackAction"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName,
                                                                        Stream uploadData, Action<long, long> progressCallbackAction, int? customTimeout = null)
        {
            // A new empty header set is supplied. The stream and callback pass through, and this
            // method does not read, seek or dispose the stream.
            return await PostAsync<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), uploadData, progressCallbackAction, customTimeout);
        }

        /// <summary>
        /// Asynchronous post with just a method name and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName)
        {
            // The async string overload adds empty headers and an empty query string. There is no
            // timeout on this path.
            return await PostAsync<TResponsePayload>(dralelinModule.ToString(), methodName);
        }

        /// <summary>
        /// Asynchronous post with a method name, headers, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName, NameValueCollection headers)
        {
            // The async string overload adds an empty query string. There is no timeout on this
            // path.
            return await PostAsync<TResponsePayload>(dralelinModule.ToString(), methodName, headers);
        }

        /// <summary>
        /// Asynchronous post with a method name, query string, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule dralelinModule, string methodName,
                                                                        IEnumerable<KeyValuePair<string, object>> queryString)
        {
            // The async string overload adds an empty header set, placed before the query string.
            return await PostAsync<TResponsePayload>(dralelinModule.ToString(), methodName, queryString);
        }

        public async Task<TResponsePayload> PostAsync<TResponsePayload>(DralelinModule dralelinModule, 
                                                                        string methodName,
                                                                        NameValueCollection headers,
                                                                        IEnumerable<KeyValuePair<string, object>> queryString)
        {
            // This goes straight to the async body-less core, keeping its headers-then-query
            // order.
            return await PostAsync<TResponsePayload>(dralelinModule.ToString(), methodName, headers, queryString);
        }

        /// <summary>
        /// Asynchronous post with a method name, request payload object, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, 
                                                                                         string methodName, 
                                                                                         TRequestPayload uploadObject, 
                                                                                         int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty query string and an empty header set.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, uploadObject, customTimeout);
        }

        /// <summary>
        /// Asynchronous post with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, 
                                                                                         string methodName, 
                                                                                         NameValueCollection headers, 
                                                                                         TRequestPayload uploadObject, 
                                                                                         int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty query string.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Asynchronous post with a method name, query string, request payload object, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, string methodName, 
                                                                                         IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                         TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty header set.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, queryString, uploadObject, customTimeout);
        }

        /// <summary>
        /// Asynchronous post with a method name, headers, query string, request payload object, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(DralelinModule dralelinModule, string methodName,
                                                                                         IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                         NameValueCollection headers,
                                                                                         TRequestPayload uploadObject,
                                                                                         int? customTimeout = null) where TRequestPayload : class
        {
            // This goes straight to the async core Post, with the query string before the headers.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule.ToString(), methodName, queryString, headers, uploadObject, customTimeout);
        }

        #endregion

        #region Put methods

        /// <summary>
        /// Put with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                        string methodName, 
                                                                                        TRequestPayload uploadObject, 
                                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty query string and an empty header set.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                        string methodName,
                                                                                        NameValueCollection headers, 
                                                                                        TRequestPayload uploadObject, 
                                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty query string.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, query string, request payload object, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                        string methodName, 
                                                                                        IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                        TRequestPayload uploadObject, 
                                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty header set.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, headers, query string, request payload object, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                        string methodName,
                                                                                        IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                        NameValueCollection headers,
                                                                                        TRequestPayload uploadObject,
                                                                                        int? customTimeout = null) where TRequestPayload : class
        {
            // This goes straight to the async core Put, with the query string before the headers.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, headers, uploadObject, customTimeout);
        }

        #endregion

        #region Delete methods

        /// <summary>
        /// Delete with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                           string methodName, 
                                                                                           TRequestPayload uploadObject, 
                                                                                           int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty query string and an empty header set.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                           string methodName, 
                                                                                           NameValueCollection headers,
                                                                                           TRequestPayload uploadObject, 
                                                                                           int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty query string.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule,
                                                                                           string methodName, 
                                                                                           IEnumerable<KeyValuePair<string, object>> queryString, 
                                                                                           TRequestPayload uploadObject, 
                                                                                           int? customTimeout = null) where TRequestPayload : class
        {
            // The async string overload adds an empty header set.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, uploadObject, customTimeout);
        }

        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(DralelinModule dralelinModule, 
                                                                                           string methodName,
                                                                                           IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                           NameValueCollection headers, 
                                                                                           TRequestPayload uploadObject, 
                                                                                           int? customTimeout = null) where TRequestPayload : class
        {
            // This goes straight to the async core Delete, with the query string before the
            // headers.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule.ToString(), methodName, queryString, headers, uploadObject, customTimeout);
        }

        #endregion

        #region Download methods

        /// <summary>
        /// Asynchronous stream download
        /// </summary>
        /// <param name="module"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<Stream> DownloadAsync<TRequestPayload>(DralelinModule module, string methodName, NameValueCollection headers, 
                                                                 TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // As in the blocking form, the query string is always a new empty dictionary here.
            return await DownloadAsync<TRequestPayload>(module.ToString(), methodName, new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Asynchronous stream download with response headers
        /// </summary>
        /// <param name="module"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(
            DralelinModule module, string methodName, NameValueCollection headers, 
            TRequestPayload uploadObject, int? customTimeout = null
        ) where TRequestPayload : class
        {
            // The query string is always empty here, and the Tuple from the core is returned as
            // is.
            return await DownloadAndReturnHeadersAsync<TRequestPayload>(
                module.ToString(), methodName, new Dictionary<string, object>(), headers, uploadObject, customTimeout
            );
        }
        #endregion

        #endregion

        #region Module name methods

        /// <summary>
        /// HTTP Get with just a method name and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Get<TResponsePayload>(string dralelinModule, string methodName, int? customTimeout = null)
        {
            // Both defaults are new objects on every call, so an implementation can add to them
            // without affecting other calls. An omitted query string or header set always reaches
            // the core as an empty collection, never as null.
            return Get<TResponsePayload>(dralelinModule, methodName, new Dictionary<string, object>(), new NameValueCollection(), customTimeout);
        }

        /// <summary>
        /// HTTP Get with a method name, headers, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Get<TResponsePayload>(string dralelinModule, string methodName, NameValueCollection headers, int? customTimeout = null)
        {
            // An empty query string is added in front of the caller's headers.
            return Get<TResponsePayload>(dralelinModule, methodName, new Dictionary<string, object>(), headers, customTimeout);
        }

        /// <summary>
        /// HTTP Get with a method name, query string, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Get<TResponsePayload>(string dralelinModule, string methodName, 
                                                      IEnumerable<KeyValuePair<string, object>> queryString, 
                                                      int? customTimeout = null)
        {
            // An empty header set is added after the caller's query string.
            return Get<TResponsePayload>(dralelinModule, methodName, queryString, new NameValueCollection(), customTimeout);
        }

        /// <summary>
        /// Post with just a method name and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(string dralelinModule, string methodName)
        {
            // The body-less core takes headers first, so the empty header set comes before the
            // empty query dictionary.
            return Post<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), new Dictionary<string, object>());
        }

        /// <summary>
        /// Post with a method name, headers, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(string dralelinModule, string methodName, NameValueCollection headers)
        {
            // An empty query string is added after the caller's headers, matching the
            // headers-then-query order.
            return Post<TResponsePayload>(dralelinModule, methodName, headers, new Dictionary<string, object>());
        }

        /// <summary>
        /// Post with a method name, query string, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public TResponsePayload Post<TResponsePayload>(string dralelinModule, string methodName, IEnumerable<KeyValuePair<string, object>> queryString)
        {
            // An empty header set is added before the caller's query string, matching the
            // headers-then-query order.
            return Post<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), queryString);
        }

        /// <summary>
        /// Post with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(string dralelinModule, string methodName, 
                                                                        TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // This fills both an empty query string and an empty header set; the timeout passes
            // through.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule, methodName, new Dictionary<string, object>(), new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Post with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(string dralelinModule, string methodName, NameValueCollection headers, 
                                                                        TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty query string is added ahead of the caller's headers.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule, methodName, new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Post with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Post<TRequestPayload, TResponsePayload>(string dralelinModule, string methodName, 
                                                                        IEnumerable<KeyValuePair<string, object>> queryString,
                                                                        TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty header set is added after the caller's query string.
            return Post<TRequestPayload, TResponsePayload>(dralelinModule, methodName, queryString, new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                       TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // This fills both an empty query string and an empty header set for the core Put.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule, methodName, new Dictionary<string, object>(), new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                       NameValueCollection headers, TRequestPayload uploadObject, 
                                                                       int? customTimeout = null) where TRequestPayload : class
        {
            // An empty query string is added ahead of the caller's headers.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule, methodName, new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Put<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName, 
                                                                       IEnumerable<KeyValuePair<string, object>> queryString,
                                                                       TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty header set is added after the caller's query string.
            return Put<TResponsePayload, TRequestPayload>(dralelinModule, methodName, queryString, new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete method with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                          TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // This fills both an empty query string and an empty header set for the core Delete.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule, methodName, new Dictionary<string, object>(), new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete method with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName, NameValueCollection headers, 
                                                                          TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty query string is added ahead of the caller's headers.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule, methodName, new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete method with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                          IEnumerable<KeyValuePair<string, object>> queryString, 
                                                                          TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty header set is added after the caller's query string.
            return Delete<TResponsePayload, TRequestPayload>(dralelinModule, methodName, queryString, new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// HTTP Async Get with just a method name and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(string dralelinModule, string methodName, int? customTimeout = null)
        {
            // This fills both an empty query string and an empty header set for the async core
            // Get.
            return await GetAsync<TResponsePayload>(dralelinModule, methodName, new Dictionary<string, object>(), new NameValueCollection(), customTimeout);
        }

        /// <summary>
        /// HTTP Async Get with a method name, headers, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(string dralelinModule, string methodName, NameValueCollection headers, int? customTimeout = null)
        {
            // An empty query string is added ahead of the caller's headers.
            return await GetAsync<TResponsePayload>(dralelinModule, methodName, new Dictionary<string, object>(), headers, customTimeout);
        }

        /// <summary>
        /// HTTP Async Get with a method name, query string, and return type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> GetAsync<TResponsePayload>(string dralelinModule, string methodName, 
                                                                       IEnumerable<KeyValuePair<string, object>> queryString, int? customTimeout = null)
        {
            // An empty header set is added after the caller's query string.
            return await GetAsync<TResponsePayload>(dralelinModule, methodName, queryString, new NameValueCollection(), customTimeout);
        }

        /// <summary>
        /// Asynchronous post with just a method name and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(string dralelinModule, string methodName)
        {
            // Headers come first in the body-less core, so the empty header set precedes the empty
            // query dictionary.
            return await PostAsync<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), new Dictionary<string, object>());
        }

        /// <summary>
        /// Asynchronous post with a method name, headers, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(string dralelinModule, string methodName, NameValueCollection headers)
        {
            // An empty query string is added after the caller's headers.
            return await PostAsync<TResponsePayload>(dralelinModule, methodName, headers, new Dictionary<string, object>());
        }

        /// <summary>
        /// Asynchronous post with a method name, query string, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TResponsePayload>(string dralelinModule, string methodName,
                                                                        IEnumerable<KeyValuePair<string, object>> queryString)
        {
            // An empty header set is added before the caller's query string.
            return await PostAsync<TResponsePayload>(dralelinModule, methodName, new NameValueCollection(), queryString);
        }

        /// <summary>
        /// Asynchronous post with a method name, request payload object, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string dralelinModule, string methodName, 
                                                                                         TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // This fills both an empty query string and an empty header set for the async core
            // Post.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule, methodName,
                                                                      new Dictionary<string, object>(), new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Asynchronous post with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string dralelinModule, string methodName,
                                                                                         NameValueCollection headers, 
                                                                                         TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty query string is added ahead of the caller's headers.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule, methodName, 
                                                                      new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Asynchronous post with a method name, query string, request payload object, and response type
        /// </summary>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string dralelinModule, string methodName, 
                                                                                         IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                         TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty header set is added after the caller's query string.
            return await PostAsync<TRequestPayload, TResponsePayload>(dralelinModule, methodName, queryString, new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName, 
                                                                                        TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // This fills both an empty query string and an empty header set for the async core
            // Put.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule, methodName,
                                                                     new Dictionary<string, object>(), new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                                        NameValueCollection headers, 
                                                                                        TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty query string is added ahead of the caller's headers.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule, methodName,
                                                                     new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Put with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName, 
                                                                                        IEnumerable<KeyValuePair<string, object>> queryString,
                                                                                        TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty header set is added after the caller's query string.
            return await PutAsync<TResponsePayload, TRequestPayload>(dralelinModule, methodName, queryString, new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete with a method name, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                                           TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // This fills both an empty query string and an empty header set for the async core
            // Delete.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule, methodName,
                                                                        new Dictionary<string, object>(), new NameValueCollection(), uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete with a method name, headers, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="headers"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                                           NameValueCollection headers, TRequestPayload uploadObject, 
                                                                                           int? customTimeout = null) where TRequestPayload : class
        {
            // An empty query string is added ahead of the caller's headers.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule, methodName,
                                                                        new Dictionary<string, object>(), headers, uploadObject, customTimeout);
        }

        /// <summary>
        /// Delete with a method name, query string, request object payload, and response type
        /// </summary>
        /// <typeparam name="TResponsePayload"></typeparam>
        /// <typeparam name="TRequestPayload"></typeparam>
        /// <param name="dralelinModule"></param>
        /// <param name="methodName"></param>
        /// <param name="queryString"></param>
        /// <param name="uploadObject"></param>
        /// <param name="customTimeout"></param>
        /// <returns></returns>
        public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string dralelinModule, string methodName,
                                                                                           IEnumerable<KeyValuePair<string, object>> queryString, 
                                                                                           TRequestPayload uploadObject, int? customTimeout = null) where TRequestPayload : class
        {
            // An empty header set is added after the caller's query string.
            return await DeleteAsync<TResponsePayload, TRequestPayload>(dralelinModule, methodName,
                                                                        queryString, new NameValueCollection(), uploadObject, customTimeout);
        }

        #endregion
    }
}
