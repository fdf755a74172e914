/*
 * Makes the Android resource designer's members available as this namespace's Resource class.
 */
namespace Prinevik.Mobile.CustomControls
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
