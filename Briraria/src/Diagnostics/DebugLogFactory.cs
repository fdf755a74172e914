/*
 * Returns a new DebugLog on every call; blank names fail its assertion.
 */
namespace Briraria.Diagnostics;

public sealed class DebugLogFactory : ILogFactory
{
    public ILog GetLog(string name)
    {
        return new DebugLog(name);
    }
}
