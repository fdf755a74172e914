/*
 * A request to change an account's password, giving the old and the new one.
 */
namespace Dralelin.Modules.Benutzerverwaltung
{
    public sealed class ChangePasswordRequest
    {
        public string AccountName { get; set; }

        public string NewPassword { get; set; }

        public string OldPassword { get; set; }
    }
}
