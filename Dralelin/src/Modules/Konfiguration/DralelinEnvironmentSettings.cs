/*
 * Environment settings made of five directory path strings and a TestSystem flag, which is false
 * unless it is set.
 */
namespace Dralelin.Modules.Konfiguration;

public sealed class DralelinEnvironmentSettings
{
    public string MdeDirectory { get; set; }

    public string LogfileDirectory { get; set; }

    public string ImportDirectory { get; set; }

    public string ImportArchiveDirectory { get; set; }

    public string ExportDirectory { get; set; }

    public bool TestSystem { get; set; }
}
