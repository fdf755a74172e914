/*
 * Sets a new password, authorized by email address and token.
 */
namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class TokenProtectedPasswordChangeContext {
        public string Email { get; set; }

        public string Token { get; set; }

        public string NewPassword { get; set; }
    }
}
