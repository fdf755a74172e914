#pragma warning disable 1591

namespace Prinevik.Mobile.Hardware {
	
	public class Resource : _Microsoft.Android.Resource.Designer.Resource {
	}
}
#pragma warning restore 1591
