/*
 * Base request context plus one raw byte array, AbleitungsDaten, with no default value.
 */
namespace Dralelin.Modules.SamServer;

public sealed class MacPruefungMultiBerechtigungRequestContext : MacPruefungRequestContext
{
    public byte[] AbleitungsDaten { get; set; }
}
