/*
 * Standard logger factory with the provider that adapts this library's logs already registered.
 */
namespace Briraria.Diagnostics;

public sealed class BrirariaLogLoggerFactory : Microsoft.Extensions.Logging.LoggerFactory
{
    public BrirariaLogLoggerFactory()
    {
        AddProvider(new BrirariaLogLoggerProvider());
    }
}
