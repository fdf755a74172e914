/*
 * Validates a new password by length and confirmation, with Kassierer branches for a digits-only
 * password of 4 to 32 characters. IsKassierer returns false for any account, so the rules applied
 * are the inherited MinimumPasswordLength and the confirmation match. Each failure is yielded
 * lazily as its own ValidationResult.
 */
using Dralelin.AccessControl;
using Dralelin.Modules.AccessControl;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dralelin.License.PasswordPolicies;

namespace Dralelin.Infrastructure.Authorization.PasswordPolicies
{
    public sealed class VertriebsstellePasswordPolicy : DefaultPasswordPolicy
    {
        public override System.Collections.Generic.IEnumerable<ValidationResult> Validate(string newPassword, string newPasswordConfirmation, object account = null)
        {
            Account acc = account as Account;

            // Null inputs become empty strings, so the inherited helpers always receive a string.
            newPassword = newPassword ?? string.Empty;
            newPasswordConfirmation = newPasswordConfirmation ?? string.Empty;

            int minimumPasswordLengthCheck = IsKassierer(acc) ? 4 : MinimumPasswordLength;

            var result = ValidateLength(newPassword, minimumPasswordLengthCheck);
            // ValidationResult.Success is null, so any non-null helper result is an error to
            // yield.
            if (result != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(result, "validationResult");
                yield return result;
            }

            if (IsKassierer(acc))
            {
                result = ValidateMaxLength(newPassword, 32);
                if (result != ValidationResult.Success)
                {
                    Briraria.Diagnostics.Assert.NotNull(result, "validationResult");
                    yield return result;
                }
            }

            result = ValidatePasswordConfirmation(newPassword, newPasswordConfirmation);
            if (result != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(result, "validationResult");
                yield return result;
            }

            if (IsKassierer(acc))
            {
                if (!newPassword?.All(char.IsDigit) ?? false)
                {
                    var validationResult = new ValidationResult("Das Passwort darf nur aus 4 bis 32 Ziffern (0-9) bestehen.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
            }
        }
        /// <summary>
        /// Ignores the account and returns false, so the account passed to Validate does not change
        /// which rules apply.
        /// </summary>
        static bool IsKassierer(Account account)
        {
            return false;
        }
    }
}
