/*
 * Request data holding a previous session id string and a nullable OrgId.
 */
namespace Dralelin.Modules.SamServer;

public class ReserveSamRequest
{
    public string OldSessionId { get; set; }
    public ushort? OrgId { get; set; }
}
