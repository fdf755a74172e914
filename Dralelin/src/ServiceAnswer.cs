/*
 * Reply envelope for a service call holding a success flag, a message, the HTTP status as both
 * enum and number, and an optional flattened exception. The generic form adds a payload and always
 * reports success with status OK.
 */
namespace Dralelin;

using System;
using System.Net;
using System.Xml.Serialization;

/// <summary>
/// Root element is DralelinResponse for both the plain and the generic reply, so clients read one XML
/// shape.
/// </summary>
[XmlRoot("DralelinResponse")]
public class ServiceAnswer
{
	/// <summary>
	/// XmlSerializer needs a public parameterless constructor to read replies back.
	/// </summary>
	public ServiceAnswer()
	{

	}

	public ServiceAnswer(bool operationSuccessfull, string serviceMessage, HttpStatusCode statusCode)
	: this(operationSuccessfull, serviceMessage, statusCode, null)
	{ }

	public ServiceAnswer(bool operationSuccessfull, string serviceMessage, HttpStatusCode statusCode, Exception ex, bool omitStacktrace = false)
	{
		this.OperationSuccessfull = operationSuccessfull;
		this.ServiceMessage = serviceMessage;
		this.StatusCode = statusCode;
		// The status is also stored as a number, so readers get e.g. 404 for NotFound without
		// parsing the enum name.
		this.StatusCodeNumber = (int)statusCode;
		// Without an exception, the Exception element stays null.
		if (ex != null) this.Exception = new LightWeightException(ex, omitStacktrace);
	}

	[XmlAttribute]
	public bool OperationSuccessfull { get; set; }

	[XmlElement("Message")]
	public string ServiceMessage { get; set; }

	[XmlElement]
	public HttpStatusCode StatusCode { get; set; }

	[XmlElement]
	public Int32 StatusCodeNumber { get; set; }

	[XmlElement]
	public LightWeightException Exception { get; set; }
}

[XmlRoot("DralelinResponse")]
public sealed class ServiceAnswer<TPayload>:ServiceAnswer
{
	public ServiceAnswer()
	{
	}

	public ServiceAnswer(TPayload payload)
	: this(String.Empty, payload)
	{
	}

	public ServiceAnswer(string serviceMessage, TPayload payload)
	: base(true, serviceMessage, HttpStatusCode.OK)
	{
		this.Payload = payload;
	}

	public TPayload Payload { get; set; }
}
