/*
 * Base request context plus an application instance number, AppKvpId and AppVersion, which
 * defaults to 0x11.
 */
namespace Dralelin.Modules.SamServer;

public sealed class MacPruefungApplikationRequestContext : MacPruefungRequestContext
{
    public uint AppInstanzNummer { get; set; }
    public ushort AppKvpId { get; set; }
    public byte AppVersion { get; set; } = 0x11;
}
