namespace Prinevik.Mobile.Module.Login
{
	public class Resource : _Microsoft.Android.Resource.Designer.Resource
	{
	}
}
