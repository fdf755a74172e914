using System.CodeDom.Compiler;
using Android.Runtime;

namespace Prinevik.Mobile.Services
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        
        public Resource()
        {
        }
    }
    
}
