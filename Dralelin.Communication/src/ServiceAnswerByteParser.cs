/*
 * Turns an octet-stream reply into its payload. A request for Stream gets the body stream as it
 * is, before the content type is checked. Any other payload type gets the body read fully into a
 * byte array, with progress reported through StatusChanged.
 */
using System;
using System.IO;
using Dralelin.Communication.Parser;
using Briraria.Collections;

namespace Dralelin.Communication
{
	public sealed class ServiceAnswerByteParser : IPayloadParser
	{
		public event EventHandler<ServiceParserStatusEventArgs>? StatusChanged;

		public string AllowedContentType => "application/octet-stream";

		public TPayload Parse<TPayload>(ReceivedDataContext context)
		{
			ServiceAnswer<TPayload>? answer = null;
			context.Headers.TryGetFirst("Wrapper", out string? wrapper, null!);
			context.Headers.TryGetFirst("PayloadType", out string? payloadType, string.Empty);

			if (typeof(TPayload) == typeof(Stream))
			{
				answer = new ServiceAnswer<TPayload>((TPayload)(object)context.InputStream);
			}
			else if (string.Equals(context.ContentType, AllowedContentType, StringComparison.OrdinalIgnoreCase))
			{
				// The body is read in 16384-byte chunks. overallParts uses integer division, so a
				// 40000-byte body reports 2 overall parts, and a body shorter than one chunk
				// reports 0.
				long bufferSize = (16384);
				var buffer = new byte[bufferSize];
				using (var memStream = new MemoryStream())
				{
					long overallParts = (context.ContentLength / bufferSize);
					int part = 0;
					int bytes;
					while ((bytes = context.InputStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						part++;
						memStream.Write(buffer, 0, bytes);
						SetStatus(part, Convert.ToInt32(overallParts));
					}
					// The cast succeeds only when TPayload can hold a byte[]; other payload types
					// throw InvalidCastException here.
					answer = new ServiceAnswer<TPayload>((TPayload)(object)memStream.ToArray());
				}
			}
			else
			{
				throw new ParserNotSupportedException($"The Service returned with wrong Content. Content-Type={context.ContentType}; Wrapper-Type={wrapper}; Payload-Type={payloadType}; . Content-Type must be application/octet-stream");
			}

			return answer.Payload;
		}

		private void SetStatus(int part, int overallParts)
		{
			StatusChanged?.Invoke(this, new ServiceParserStatusEventArgs(overallParts, part));
		}
    }
}
