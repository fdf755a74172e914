/*
 * Result of a transmit: a status that defaults to Error in the parameterless constructor, the
 * session id, the response APDU and an optional error message.
 */
namespace Dralelin.Modules.SamServer;

public sealed class TransmitSamResponse
{
    public TransmitSamResponse()
    {
        Status = SamRequestStatus.Error;
    }

    public TransmitSamResponse(SamRequestStatus statusCode)
    {
        Status = statusCode;
    }

    public string SessionId { get; set; }
    public string ResponseApdu { get; set; }
    public string ErrorMessage { get; set; }
    public SamRequestStatus Status { get; set; }

    public override string ToString()
    {
        var information = $"StatusCode:{Status}, SessionId:{SessionId}, ResponseApdu:{ResponseApdu}";
        // The error message is appended only when it has non-whitespace content, so a successful
        // result prints just three fields.
        if (!string.IsNullOrWhiteSpace(ErrorMessage))
        {
            information += ", ErrorMessage: " + ErrorMessage;
        }

        return information;
    }
}
