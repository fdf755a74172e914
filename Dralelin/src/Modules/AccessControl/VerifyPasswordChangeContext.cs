/*
 * Carries the old and new password for one account in one tenant, for checking a password change.
 */
namespace Dralelin.Modules.AccessControl {
    public sealed class VerifyPasswordChangeContext {
        public int AccountId { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public int MandantId { get; set; }
    }
}
