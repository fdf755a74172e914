/*
 * Declares a source of ILog instances looked up by name.
 */
namespace Briraria.Diagnostics;

public interface ILogFactory
{
    ILog GetLog(String name);
}
