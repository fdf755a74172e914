/*
 * Names a log after the type's Name, which drops the namespace and generic arguments, so List<int>
 * gets the log "List`1".
 */
namespace Briraria.Diagnostics;

public static class LogFactoryExtensions
{
    public static ILog GetLog(this ILogFactory logFactory, Type type)
    {
        Assert.NotNull(logFactory);
        Assert.NotNull(type);

        return logFactory.GetLog(type.Name);
    }
}
