/*
 * Captures what a payload parser needs from a received HTTP reply: body stream, headers, media
 * type, length, method, status and requested URL. ReadFromHttpResponse builds one from an
 * HttpResponseMessage, and the required init properties force any other creator to set all of
 * them.
 */
using System;
using System.IO;
using System.Net.Http;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;

namespace Dralelin.Communication
{
    public sealed class ReceivedDataContext
    {
		public static ReceivedDataContext ReadFromHttpResponse(HttpResponseMessage response)
		{
			var nameValueCollection = new System.Collections.Specialized.NameValueCollection();

			// Only response.Headers are copied, not the content headers; several values of one
			// header are joined as "a, b", and the resulting map compares keys ignoring case.
			foreach (var item in response.Headers)
				nameValueCollection.Add(item.Key, string.Join(", ", item.Value));

			var requestMessage = response.RequestMessage;
			Assert.NotNull(requestMessage, nameof(requestMessage));

			// The body stream is fetched by blocking on the async call. ContentLength is 0 when
			// the reply gives no length, and ContentType is null when no media type was sent.
			return new ReceivedDataContext
			{
				InputStream = response.Content.ReadAsStreamAsync().Result,
				Headers = nameValueCollection.AsFastMultiMap(null, StringComparer.OrdinalIgnoreCase),
				ContentType = response.Content.Headers.ContentType?.MediaType!,
				ContentLength = response.Content.Headers.ContentLength.GetValueOrDefault(),
				Method = requestMessage.Method.Method,
				StatusCode = (int)response.StatusCode,
				StatusDescription = response.ReasonPhrase!,
				RequestedUrl = requestMessage.RequestUri!
			};
		}

		/// <summary>
		/// Stream from Service
		/// </summary>
		public required Stream InputStream { get; init; }

		/// <summary>
		/// ResponseHeaderCollection
		/// </summary>
		public required FastMultiMap<string, string> Headers { get; init; }

		/// <summary>
		/// MediaType
		/// </summary>
		public required string ContentType { get; init; }

		/// <summary>
		/// Length of the received data
		/// </summary>
		public required long ContentLength { get; init; }

		/// <summary>
		/// Get or Post
		/// </summary>
		public required string Method { get; init; }

		/// <summary>
		/// StatusCode of the Response
		/// </summary>
		public required int StatusCode { get; init; }

		public required string StatusDescription { get; init; }

		public required System.Uri RequestedUrl { get; init; }
    }
}
