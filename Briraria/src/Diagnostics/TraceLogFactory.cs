/*
 * Builds a new TraceLog on every call. Nothing is cached, and blank names fail TraceLog's check.
 */
namespace Briraria.Diagnostics;

public sealed class TraceLogFactory : ILogFactory
{
    public ILog GetLog(string name)
    {
        return new TraceLog(name);
    }
}
