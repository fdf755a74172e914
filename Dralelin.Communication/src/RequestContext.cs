using System;
using Dralelin;
using Briraria.Collections;

namespace Dralelin.Communication
{
    /// <summary>
    /// Everything needed to send one request. Headers and QueryString start empty.
    /// </summary>
    public sealed class RequestContext
    {
        /// <summary>
        /// TargetUri
        /// </summary>
        public required Uri Url { get; set; }

        /// <summary>
        /// Timeout in Milliseconds
        /// </summary>
        public required int TimeoutMilliSeconds { get; set; }

        /// <summary>
        /// Get or Post
        /// </summary>
        public required RestfullHttpMethod Method { get; set; }

        /// <summary>
        /// Collection with Header Information
        /// </summary>
		public required NameValueCollection Headers { get; set; }

		/// <summary>
		/// QueryString
		/// </summary>
		public required IMultiMap<string, string> QueryString { get; set; }

        public RequestContext()
        {
	        // This is the list-based NameValueCollection of this namespace, not the one in
	        // System.Collections.Specialized.
	        Headers = new NameValueCollection();
	        QueryString = new FastMultiMap<string, string>(null);
        }
    }
}
