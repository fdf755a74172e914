/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
namespace Prinevik.Mobile.Login;

public class PlatformClass1
{
    public PlatformClass1()
    {
    }
}
