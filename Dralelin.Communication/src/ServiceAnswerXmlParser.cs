/*
 * Unpacks an XML service reply into its payload, or turns a reported failure into a typed
 * exception. Parse checks the content type and the Wrapper and PayloadType headers, then
 * deserializes the body through DeserializeCore. On failure it maps the status code to
 * AccessDeniedException, HttpConflictException or ServerException.
 * GetEnumFromSerializedCodeException restores the error code enum carried by the serialized
 * exception.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using Dralelin.Communication.Parser;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Briraria.Storage;

namespace Dralelin.Communication
{
	public sealed class ServiceAnswerXmlParser : IPayloadParser
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(ServiceAnswerXmlParser));
		
		public event EventHandler<ServiceParserStatusEventArgs>? StatusChanged;

		public string AllowedContentType => "application/xml";

		public TPayload Parse<TPayload>(ReceivedDataContext context)
		{
			ServiceAnswer<TPayload>? answer = null;

			var nameValueCollection = new System.Collections.Specialized.NameValueCollection();
			// Header names are lowercased so the lookups below match however the service cased
			// them; several values of one header are joined with ", ".
			foreach (var item in context.Headers.Groupings)
				nameValueCollection.Add(item.Key.ToLower(), string.Join(", ", item.Value));

			FastMultiMap<string, string> headers = nameValueCollection.AsFastMultiMap();
			headers.TryGetFirst("wrapper", out string? wrapper, null!);
			headers.TryGetFirst("payloadtype", out string? payloadType, string.Empty);

			if (string.Equals(context.ContentType, AllowedContentType, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrWhiteSpace(wrapper))
			{
				bool operationSuccessfull;
				string? serviceMessage;
				HttpStatusCode httpStatusCode;
				LightWeightException? exception;

				// typeof(ServiceAnswer<>).Name is "ServiceAnswer`1" and typeof(ServiceAnswer).Name
				// is "ServiceAnswer", so either wrapper spelling is accepted. The payload type
				// must equal the short type name, for example "String" when TPayload is string.
				if ((string.Equals(wrapper, typeof(ServiceAnswer<>).Name, StringComparison.Ordinal) || string.Equals(wrapper, typeof(ServiceAnswer).Name, StringComparison.Ordinal)) && string.Equals(payloadType, typeof(TPayload).Name, StringComparison.Ordinal))
				{
					// expected Type
					answer = DeserializeCore<ServiceAnswer<TPayload>>(context.InputStream);
					operationSuccessfull = answer.OperationSuccessfull;
					serviceMessage = answer.ServiceMessage;
					httpStatusCode = (HttpStatusCode)answer.StatusCode;
					exception = answer.Exception;
				}
				else if (string.Equals(wrapper, typeof(ServiceAnswer<>).Name, StringComparison.Ordinal) || string.Equals(wrapper, typeof(ServiceAnswer).Name, StringComparison.Ordinal))
				{
					// wrapper but false Payload
					ServiceAnswer? answerWithoutPayload = DeserializeCore<ServiceAnswer>(context.InputStream);
					// A mismatched payload type is always treated as a failure, so this branch
					// never reaches the return below; answer stays null only on this path.
					operationSuccessfull = false;
					serviceMessage = answerWithoutPayload.ServiceMessage;
					httpStatusCode = (HttpStatusCode)answerWithoutPayload.StatusCode;
					exception = answerWithoutPayload.Exception;
				}
				else
				{
					throw new ParserNotSupportedException($"The Service returned the Wrong Type. Expected: {typeof(TPayload).Name}. Actual: {payloadType} Wrapper Expexted: {typeof(ServiceAnswer).Name} Actual: {wrapper}");
				}

				if (!operationSuccessfull)
				{
					// The replacement happens before errorMessage is built, so the ServerException
					// text carries it too.
					if (httpStatusCode == HttpStatusCode.Unauthorized)
						serviceMessage = "Die Zugangsdaten sind nicht gültig, bitte wenden Sie sich an ihren Administrator";
					string errorMessage = $"Der Dralelin Server hat einen Fehler gemeldet. Code:{(int)httpStatusCode},{httpStatusCode}{Environment.NewLine}{Environment.NewLine}Meldung: {serviceMessage}";
					// Forbidden and Conflict are checked before the serialized exception, so for
					// those codes any server exception details are not passed on.
					if (httpStatusCode == HttpStatusCode.Forbidden)
						throw new AccessDeniedException(serviceMessage!);
					if (httpStatusCode == HttpStatusCode.Conflict)
						throw new HttpConflictException(serviceMessage!);
					// Only this path keeps the server's exception, wrapped as a
					// ServiceErrorException inner exception, plus its enum code when one can be
					// restored.
					if (exception != null)
					{
						var realException = GetEnumFromSerializedCodeException(exception);
						throw new ServerException(errorMessage, ServiceErrorException.CreateServiceErrorException(exception), httpStatusCode, realException) { FriendlyMessage = serviceMessage! };
					}
					throw new ServerException(errorMessage, null, httpStatusCode) { FriendlyMessage = serviceMessage! };
				}

			}
			else
			{
				throw new ParserNotSupportedException(string.Format(CultureInfo.CurrentCulture, "The Service returned with wrong Content. Content-Type={0}; Wrapper-Type={1}; Payload-Type={2}; . Content-Type must be application/xml", context.ContentType, wrapper, payloadType));
			}

			Assert.NotNull(answer, nameof(answer));
			return answer.Payload;
		}

		private static T DeserializeCore<T>(Stream inputStream)
		{
			try
			{
				// The input stream is disposed whether deserialization succeeds or fails.
				using (inputStream)
				{
					var xmlSerializer = XmlSerializerInstanceHolder.Get(typeof(T));
					var answer = (T) xmlSerializer.Deserialize(inputStream)!;
					Assert.NotNull(answer, nameof(answer));
					return answer;
				}
			}
			catch (Exception ex)
			{
				Log.Log(new LogEntry(LoggingEventType.Error, "Fehler beim Deserialisieren.", ex));
				// throw; keeps the original stack trace after the failure is logged.
				throw;
			}
		}

		private static Enum? GetEnumFromSerializedCodeException(LightWeightException serializedException)
		{
			Assert.NotNull(serializedException, nameof(serializedException));

			// Without a code, an exception type or a code type name there is nothing to restore,
			// and ServerException gets a null code.
			if (serializedException.ExceptionCode==null || serializedException.ExceptionType == null || serializedException.CodeType == null)
				return null;

			// Type.GetType needs an assembly-qualified name for types outside the calling assembly
			// and the core library; otherwise it returns null and the code is dropped.
			var codeType = Type.GetType(serializedException.CodeType);

			if (codeType == null)
			{
				Log.Error("Typ des Exceptioncodes nicht bekannt: " + serializedException.CodeType);
				return null;
			}

			var code = serializedException.ExceptionCode.ToString();
			if (code == null)
			{
				Log.Error("Code des Exceptioncodes nicht bekannt: " + serializedException.CodeType);
				return null;
			}

			// Returns null if the code is not a name or number of that enum.
			if (!Enum.TryParse(codeType, code, out object? parsedCode) || parsedCode == null)
			{
				Log.Error("Code des Exceptioncodes nicht bekannt: " + code);
				return null;
			}
			return (Enum) parsedCode;
		}
	}
}
