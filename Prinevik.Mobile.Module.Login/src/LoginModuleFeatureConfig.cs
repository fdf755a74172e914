/*
 * Feature configuration for the login module, holding only which login type applies.
 */
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Login.Domain;

namespace Prinevik.Mobile.Module.Login
{
    public sealed class LoginModuleFeatureConfig : IFeatureConfig
    {
        public LoginType LoginType { get; set; }
    }
}
