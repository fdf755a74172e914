/*
 * Pairs the Sam server configuration with a flag that tells whether the server is initialized.
 */
using Dralelin.Modules.SamServer.Configuration;

namespace Dralelin.Modules.SamServer;

/// <summary>
///     Status des Sam-Servers
/// </summary>
public sealed class SamServerStatus
{
    public SamServerConfiguration Configuration { get; set; }
    public bool IsInitialized { get; set; }
}
