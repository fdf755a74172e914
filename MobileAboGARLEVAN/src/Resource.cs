/*
 * Exposes the generated Android resource constants as Resource in this namespace through
 * inheritance.
 */
namespace MobileAboGARLEVAN;

public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
{
    public Resource()
    {
    }
}
