/*
 * Carries one command APDU string together with the SessionId it belongs to.
 */
namespace Dralelin.Modules.SamServer;

public sealed class TransmitSamRequest
{
    public string SessionId { get; set; }
    public string CommandApdu { get; set; }
}
