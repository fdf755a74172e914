/*
 * Holds a single login setting, the UseExit flag, which is false unless set.
 */
namespace Dralelin.Infrastructure.License.LicenseSettings
{
    public sealed class LoginSettings
    {
        public bool UseExit { get; set; }
    }
}
