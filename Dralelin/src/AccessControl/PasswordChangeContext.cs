/*
 * Carries an account id together with the new password to set for it.
 */
namespace Dralelin.AccessControl
{
    public sealed class PasswordChangeContext
    {
        public int AccountId { get; set; }

        public string NewPassword { get; set; } = default!;
    }
}
