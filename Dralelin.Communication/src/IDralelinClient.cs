/*
 * Declares the client contract for GET, POST, PUT and DELETE style requests against a path, each
 * returning a value of a caller-chosen TResponsePayload type, plus download members that return a
 * Stream. A caller picks an overload by which extras it has: query pairs, headers, a request
 * payload and an optional timeout. The shorter overloads each build fresh empty collections for
 * the parts left out and forward to the full abstract member of the same verb, so the
 * implementation is the only place a request is actually made. The interface holds no state of its
 * own; configuration and credentials reach the implementation through NetworkConfig,
 * SetLoginInformation and SetAuthentiactionResult, and the two events let it report to
 * subscribers.
 */
using Dralelin.Authorization;
using Dralelin.Communication.Parser;
using Briraria.Collections;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Specialized;

namespace Dralelin.Communication
{
	/// <summary>
	/// Contract for the back-end client. Most overloads are default interface members that fill in
	/// empty query values and headers and then call the full abstract overload. An implementer only
	/// writes the abstract members further down, and the defaults route to them. Default members
	/// can only be reached through a reference typed as IDralelinClient, not through the implementing
	/// class.
	/// </summary>
	public interface IDralelinClient
	{
		#region [  Async  ]
		/// <summary>
		/// Shortest GET form: it forwards with a new empty dictionary as the query and a new empty
		/// NameValueCollection as the headers, so the full member never sees null for either part.
		/// Because the method is async and awaits, an exception thrown by the implementation, even
		/// before it hands back a task, surfaces through the returned task and not at the call
		/// itself.
		/// </summary>
		public async Task<TResponsePayload> GetAsync<TResponsePayload>(string path, int? customTimeoutMilliSeconds = null)
		{
			return await GetAsync<TResponsePayload>(path, new Dictionary<string, object>(), new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// The query is passed through exactly as given; nothing here checks it, so a null argument
		/// reaches the implementation as null, while only the headers are replaced by a new empty
		/// collection.
		/// </summary>
		public async Task<TResponsePayload> GetAsync<TResponsePayload>(string path,
			IEnumerable<KeyValuePair<string, object>> queryString, int? customTimeoutMilliSeconds = null)
		{
			return await GetAsync<TResponsePayload>(path, queryString, new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Binding against the query form goes by parameter type: NameValueCollection does not
		/// implement IEnumerable&lt;KeyValuePair&lt;string, object&gt;&gt;, so a headers argument
		/// binds here and a dictionary binds to the query form. A bare null literal as the second
		/// argument matches several overloads, including the int? timeout form, and does not
		/// compile.
		/// </summary>
		public async Task<TResponsePayload> GetAsync<TResponsePayload>(string path, NameValueCollection headers, int? customTimeoutMilliSeconds = null)
		{
			return await GetAsync<TResponsePayload>(path, new Dictionary<string, object>(), headers,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// GET with a request payload takes its type arguments response first, request second, and
		/// the full member expects the payload last, after query and headers. Example:
		/// GetAsync&lt;Order, Filter&gt;("orders", filter) ends up as GetAsync&lt;Order,
		/// Filter&gt;("orders", empty query, empty headers, filter, null).
		/// </summary>
		public async Task<TResponsePayload> GetAsync<TResponsePayload, TRequestPayload>(string path,
			TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await GetAsync<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), new NameValueCollection(), uploadObject,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Headers and payload are given, so only the query is filled with a new empty dictionary;
		/// the payload stays in last position in the forwarded call.
		/// </summary>
		public async Task<TResponsePayload> GetAsync<TResponsePayload, TRequestPayload>(string path, NameValueCollection headers,
			TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await GetAsync<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), headers, uploadObject,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Query and payload are given; the headers become a new empty NameValueCollection before
		/// the payload is passed on last.
		/// </summary>
		public async Task<TResponsePayload> GetAsync<TResponsePayload, TRequestPayload>(string path,
			IEnumerable<KeyValuePair<string, object>> queryString, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await GetAsync<TResponsePayload, TRequestPayload>(path, queryString, new NameValueCollection(), uploadObject,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// POST without a request payload: like the bodyless GET, both query and headers are filled
		/// with new empty collections, and the timeout, null or not, is forwarded unchanged.
		/// </summary>
		public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, int? customTimeoutMilliSeconds = null)
		{
			return await PostAsync<TResponsePayload>(path, new Dictionary<string, object>(), new NameValueCollection(), 
				customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			int? customTimeoutMilliSeconds = null)
		{
			return await PostAsync<TResponsePayload>(path, queryString, new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> PostAsync<TResponsePayload>(string path, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null)
		{
			return await PostAsync<TResponsePayload>(path, new Dictionary<string, object>(), headers, customTimeoutMilliSeconds);
		}

		/// <summary>
		/// POST overloads with a payload order their type arguments request first, response second,
		/// the reverse of GET, PUT and DELETE, and the payload sits right after the path. Example:
		/// PostAsync&lt;Order, Receipt&gt;("orders", order) forwards as ("orders", order, empty
		/// query, empty headers, null) and yields a Receipt.
		/// </summary>
		public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await PostAsync<TRequestPayload, TResponsePayload>(path, uploadObject, new Dictionary<string, object>(), new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Payload and query are given; only the headers are filled in, and the argument order of
		/// the full member (path, payload, query, headers, timeout) is kept.
		/// </summary>
		public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string path,
			TRequestPayload uploadObject, IEnumerable<KeyValuePair<string, object>> queryString,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await PostAsync<TRequestPayload, TResponsePayload>(path, uploadObject, queryString, new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string path,
			TRequestPayload uploadObject, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await PostAsync<TRequestPayload, TResponsePayload>(path, uploadObject, new Dictionary<string, object>(), headers,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// PUT has no bodyless shortcut, so every PUT overload needs a payload. It takes
		/// response-first type arguments like GET but places the payload right after the path like
		/// POST.
		/// </summary>
		public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await PutAsync<TResponsePayload, TRequestPayload>(path, uploadObject, new Dictionary<string, object>(), new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await PutAsync<TResponsePayload, TRequestPayload>(path, uploadObject, queryString, new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject, NameValueCollection headers,
		int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return await PutAsync<TResponsePayload, TRequestPayload>(path, uploadObject, new Dictionary<string, object>(), headers,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// DELETE without a body forwards with empty query and headers to the full bodyless DELETE
		/// member.
		/// </summary>
		public async Task<TResponsePayload> DeleteAsync<TResponsePayload>(string path, int? customTimeoutMilliSeconds = null)
		{
			return await DeleteAsync<TResponsePayload>(path, new Dictionary<string, object>(), new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> DeleteAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			int? customTimeoutMilliSeconds = null)
		{
			return await DeleteAsync<TResponsePayload>(path, queryString, new NameValueCollection(), customTimeoutMilliSeconds);
		}

		/// <summary>
		/// DELETE with a body follows the GET layout: response-first type arguments, and the
		/// payload moved to last place, after the new empty query and headers.
		/// </summary>
		public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null)  where TRequestPayload : class
		{
			return await DeleteAsync<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), new NameValueCollection(), 
				uploadObject, customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string path, NameValueCollection headers, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null)  where TRequestPayload : class
		{
			return await DeleteAsync<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), headers,
				uploadObject, customTimeoutMilliSeconds);
		}

		public async Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string path,
			IEnumerable<KeyValuePair<string, object>> queryString, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null)  where TRequestPayload : class
		{
			return await DeleteAsync<TResponsePayload, TRequestPayload>(path, queryString,  new NameValueCollection(), 
				uploadObject, customTimeoutMilliSeconds);
		}

		#endregion [  Async  ]

		#region [  Sync  ]
		/// <summary>
		/// The sync shortcuts repeat the async ones without a task: the call goes straight to the
		/// sync full member, so an exception from the implementation is thrown at the call site.
		/// Each call still builds its own empty collections, so one request cannot change another's
		/// defaults.
		/// </summary>
		public TResponsePayload Get<TResponsePayload>(string path, int? customTimeoutMilliSeconds = null)
		{
			return Get<TResponsePayload>(path, new Dictionary<string, object>(), new NameValueCollection(), customTimeoutMilliSeconds);
		}

		public TResponsePayload Get<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			int? customTimeoutMilliSeconds = null)
		{
			return Get<TResponsePayload>(path, queryString, new NameValueCollection(), 
				customTimeoutMilliSeconds);
		}

		public TResponsePayload Get<TResponsePayload>(string path, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null)
		{
			return Get<TResponsePayload>(path, new Dictionary<string, object>(), headers, customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Sync GET with a payload; the payload is moved behind the filled-in query and headers, as
		/// in the async form.
		/// </summary>
		public TResponsePayload Get<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Get<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), new NameValueCollection(),
				uploadObject, customTimeoutMilliSeconds);
		}

		public TResponsePayload Get<TResponsePayload, TRequestPayload>(string path, NameValueCollection headers,
			TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Get<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), headers,
				uploadObject, customTimeoutMilliSeconds);
		}

		public TResponsePayload Get<TResponsePayload, TRequestPayload>(string path,
			IEnumerable<KeyValuePair<string, object>> queryString, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Get<TResponsePayload, TRequestPayload>(path, queryString, new NameValueCollection(), 
				uploadObject, customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Sync POST without a body; both query and headers become new empty collections.
		/// </summary>
		public TResponsePayload Post<TResponsePayload>(string path, int? customTimeoutMilliSeconds = null)
		{
			return Post<TResponsePayload>(path, new Dictionary<string, object>(), new NameValueCollection(), customTimeoutMilliSeconds);
		}

		public TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			int? customTimeoutMilliSeconds = null)
		{
			return Post<TResponsePayload>(path, queryString, new NameValueCollection(), customTimeoutMilliSeconds);
		}

		public TResponsePayload Post<TResponsePayload>(string path, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null)
		{
			return Post<TResponsePayload>(path, new Dictionary<string, object>(), headers, customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Sync POST with a payload keeps the request-first type-argument order and the payload
		/// right after the path.
		/// </summary>
		public TResponsePayload Post<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Post<TRequestPayload, TResponsePayload>(path, uploadObject, new Dictionary<string, object>(),  new NameValueCollection(),
				customTimeoutMilliSeconds);
		}
		
		public TResponsePayload Post<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, int? customTimeoutMilliSeconds = null)where TRequestPayload : class
		{
			return Post<TRequestPayload, TResponsePayload>(path, uploadObject, queryString, new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public TResponsePayload Post<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject, 
			NameValueCollection headers, int? customTimeoutMilliSeconds = null)where TRequestPayload : class
		{
			return Post<TRequestPayload, TResponsePayload>(path, uploadObject, new Dictionary<string, object>(), headers,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Sync PUT shortcuts mirror the async ones; each requires a payload and forwards it
		/// second, after the path.
		/// </summary>
		public TResponsePayload Put<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Put<TResponsePayload, TRequestPayload>(path, uploadObject, new Dictionary<string, object>(), new NameValueCollection(),
				customTimeoutMilliSeconds);
		}
		
		public TResponsePayload Put<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Put<TResponsePayload, TRequestPayload>(path, uploadObject, queryString, new NameValueCollection(),
				customTimeoutMilliSeconds);
		}

		public TResponsePayload Put<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Put<TResponsePayload, TRequestPayload>(path, uploadObject, new Dictionary<string, object>(), headers,
				customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Sync DELETE without a body forwards empty query and headers.
		/// </summary>
		public TResponsePayload Delete<TResponsePayload>(string path, int? customTimeoutMilliSeconds = null)
		{
			return Delete<TResponsePayload>(path, new Dictionary<string, object>(), new NameValueCollection(),
				customTimeoutMilliSeconds);
		}
		
		public TResponsePayload Delete<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			int? customTimeoutMilliSeconds = null)
		{
			return Delete<TResponsePayload>(path, queryString, new NameValueCollection(), customTimeoutMilliSeconds);
		}

		/// <summary>
		/// Sync DELETE with a body forwards the payload last, behind the empty query and headers.
		/// </summary>
		public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Delete<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), new NameValueCollection(),
				uploadObject, customTimeoutMilliSeconds);
		}

		public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string path, NameValueCollection headers, TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Delete<TResponsePayload, TRequestPayload>(path, new Dictionary<string, object>(), headers,
				uploadObject, customTimeoutMilliSeconds);
		}

		public TResponsePayload Delete<TResponsePayload, TRequestPayload>(string path,
			IEnumerable<KeyValuePair<string, object>> queryString,
			TRequestPayload uploadObject,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class
		{
			return Delete<TResponsePayload, TRequestPayload>(path, queryString, new NameValueCollection(),
				uploadObject, customTimeoutMilliSeconds);
		}

		#endregion [  Sync  ]

		/// <summary>
		/// Field-like events in an interface are abstract, so every implementer must declare them;
		/// no default member here raises either one.
		/// </summary>
		public event EventHandler<ServiceParserStatusEventArgs> StatusChanged;
		public event EventHandler<ReceivedDataContextEventArgs> DataReceived;

		/// <summary>
		/// Without an access modifier this interface member is public; an implementer must supply
		/// both the getter and the setter.
		/// </summary>
		INetworkConfig NetworkConfig
		{
			get;
			set;
		}

		/// <summary>
		/// Full GET without a body; every bodyless async GET shortcut ends here. Query values are
		/// typed object, so formatting them into the request is left to the implementation.
		/// </summary>
		Task<TResponsePayload> GetAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null);
		/// <summary>
		/// Full GET with a body, reached by the three payload-taking GetAsync shortcuts; the
		/// payload comes after query and headers.
		/// </summary>
		Task<TResponsePayload> GetAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null);
		/// <summary>
		/// Stream-upload POST has no shortcut overload, so callers must pass query and headers
		/// themselves; the callback takes two long values whose meaning is set by the
		/// implementation.
		/// </summary>
		Task<TResponsePayload> PostAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeoutMilliSeconds = null);
		/// <summary>
		/// Full POST with a payload; the three payload-taking PostAsync shortcuts all end here with
		/// the order path, payload, query, headers, timeout.
		/// </summary>
		Task<TResponsePayload> PostAsync<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		Task<TResponsePayload> PutAsync<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		Task<TResponsePayload> DeleteAsync<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null);
		Task<TResponsePayload> DeleteAsync<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;

		/// <summary>
		/// An async method cannot declare out parameters, so the response headers come back as
		/// Item2 of the tuple next to the Stream in Item1. No shortcut exists for downloads; query,
		/// headers and payload must all be supplied.
		/// </summary>
		Task<Tuple<Stream, FastMultiMap<string, string>>> DownloadAndReturnHeadersAsync<TRequestPayload>(string path,  IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, 
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		/// <summary>
		/// Same download without headers, matching the sync Download overload that has no out
		/// parameter.
		/// </summary>
		Task<Stream> DownloadAsync<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, TRequestPayload uploadObject, 
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class;

		/// <summary>
		/// The sync full members mirror the async ones one to one; the sync shortcuts call only
		/// these, and the async shortcuts call only the async ones, so an implementer has to write
		/// both sets.
		/// </summary>
		TResponsePayload Get<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null);
		TResponsePayload Get<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			int? customTimeoutMilliSeconds = null);
		/// <summary>
		/// Sync stream-upload POST, again with no shortcut overload and the same callback shape as
		/// the async form.
		/// </summary>
		TResponsePayload Post<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers,
			Stream uploadStream, Action<long, long> progressCallbackAction, int? customTimeoutMilliSeconds = null);
		TResponsePayload Post<TRequestPayload, TResponsePayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		TResponsePayload Put<TResponsePayload, TRequestPayload>(string path, TRequestPayload uploadObject,
			IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		TResponsePayload Delete<TResponsePayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString, NameValueCollection headers, 
			int? customTimeoutMilliSeconds = null);
		TResponsePayload Delete<TResponsePayload, TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null) where TRequestPayload : class;

		/// <summary>
		/// The out parameter separates this overload from the next one; callers choose it by
		/// writing out, and the language requires the implementation to assign returnHeaders before
		/// it returns.
		/// </summary>
		Stream Download<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			NameValueCollection headers, TRequestPayload uploadObject, out FastMultiMap<string, string> returnHeaders,
			int? customTimeoutMilliSeconds = null) where TRequestPayload : class;
		/// <summary>
		/// Download without response headers; otherwise the same parameter list as the
		/// out-parameter form.
		/// </summary>
		Stream Download<TRequestPayload>(string path, IEnumerable<KeyValuePair<string, object>> queryString,
			NameValueCollection headers, TRequestPayload uploadObject, int? customTimeoutMilliSeconds = null)
			where TRequestPayload : class;

		/// <summary>
		/// Passes login information to the implementation; what it keeps and when it is used is up
		/// to the implementer.
		/// </summary>
		void SetLoginInformation(LoginInformation loginInformation);

		/// <summary>
		/// Passes an authentication result to the implementation, under the member name as it
		/// stands.
		/// </summary>
		void SetAuthentiactionResult(AuthenticationResult result);
	}
}
