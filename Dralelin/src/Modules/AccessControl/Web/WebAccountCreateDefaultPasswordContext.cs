/*
 * Wraps the account that is to receive a default password.
 */
namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class WebAccountCreateDefaultPasswordContext
    {
        public Account Account { get; set; }
    }
}
