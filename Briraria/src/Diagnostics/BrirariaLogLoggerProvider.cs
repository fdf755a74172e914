/*
 * Builds each requested logger by wrapping the log that LogManager returns for the category name.
 */
namespace Briraria.Diagnostics;

public sealed class BrirariaLogLoggerProvider : Microsoft.Extensions.Logging.ILoggerProvider
{
    public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
    {
        return new BrirariaLogger(LogManager.GetLog(categoryName));
    }

    public void Dispose()
    {
    }
}
