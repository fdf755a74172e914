/*
 * Reports a password check outcome: success, success that needs a rehash, or failure.
 */
namespace Dralelin.Infrastructure.PasswordManagement;

public enum PasswordVerificationResult
{
    Success = 0,
    SuccessButRehashNeeded = 1,
    Failed = 2
}
