/*
 * Message data for a password change, holding the mandant, the account name, the current password
 * and the replacement.
 */
namespace Dralelin.Desktop.Modules.AccessControl
{
    public sealed class AccountChangePasswordMessage
    {
        public int ChangingMandantId { get; set; }

        public string AccountName { get; set; } = default!;

        public string OldPassword { get; set; } = default!;

        public string NewPassword { get; set; } = default!;
    }
}
