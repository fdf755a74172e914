using _Microsoft.Android.Resource.Designer;


namespace Prinevik.Mobile.Services.MaaS
{
    public partial class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
}
