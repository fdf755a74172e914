/*
 * Routes every GetLog call to one process-wide factory, a DebugLogFactory until SetFactory
 * replaces it. The factory is read at each call, so logs obtained before a replacement stay
 * whatever the old factory returned.
 */
namespace Briraria.Diagnostics;

public static class LogManager
{
    private static ILogFactory logFactory = new DebugLogFactory();

    public static void SetFactory(ILogFactory factory)
    {
        Assert.NotNull(factory);

        logFactory = factory;
    }

    public static ILog GetLog<T>()
    {
        return logFactory.GetLog(typeof(T));
    }

    public static ILog GetLog(Type type)
    {
        return logFactory.GetLog(type);
    }

    public static ILog GetLog(string name)
    {
        return logFactory.GetLog(name);
    }
}
