/*
 * Base request context plus the Berechtigung number, its KvpId, and the product number and its
 * PvId, all as plain settable properties.
 */
namespace Dralelin.Modules.SamServer;

public sealed class MacPruefungBerechtigungRequestContext : MacPruefungRequestContext
{
    public uint BerechtigungNummer { get; set; }
    public ushort BerechtigungKvpId { get; set; }
    public ushort ProduktNummer { get; set; }
    public ushort ProduktPvId { get; set; }
}
