/*
 * An empty class with a parameterless constructor that does nothing.
 */
namespace Prinevik;

public class PlatformClass1
{
    public PlatformClass1()
    {
    }
}
