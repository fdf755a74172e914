/*
 * Database command timeouts in seconds: 30 by default, and 120 for extended commands.
 */
namespace Dralelin.Modules.Konfiguration.Database;

public sealed class CommandSettingsConfig
{
    public int CommandTimeoutSeconds { get; set; } = 30;

    public int ExtendedCommandTimeoutSeconds { get; set; } = 120;
}
