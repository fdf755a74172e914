/*
 * Applies one fixed rule set to every account. A password needs at least 8 characters, a matching
 * confirmation, and at least one lowercase letter, one uppercase letter, one digit and one
 * character that is neither letter nor digit. Length and confirmation are checked first, then the
 * four composition rules. Each failure is yielded lazily as its own ValidationResult, without
 * stopping early.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dralelin.License.PasswordPolicies;

namespace Dralelin.Infrastructure.Authorization.PasswordPolicies
{
    public sealed class WelrirexPasswortPolicy : DefaultPasswordPolicy
    {
        public override System.Collections.Generic.IEnumerable<ValidationResult> Validate(string newPassword, string newPasswordConfirmation, object account = null)
        {
            // The account is discarded explicitly; it exists here only to match the overridden
            // signature.
            _ = account;
            newPassword = newPassword ?? string.Empty;
            newPasswordConfirmation = newPasswordConfirmation ?? string.Empty;

            // A literal 8 is used rather than the inherited MinimumPasswordLength, so that base
            // setting has no effect on this policy.
            ValidationResult validationResult = ValidateLength(newPassword, 8);
            // ValidationResult.Success is null, so a non-null helper result means the rule failed.
            if (validationResult != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(validationResult, "validationResult");
                yield return validationResult;
            }

            validationResult = ValidatePasswordConfirmation(newPassword, newPasswordConfirmation);
            if (validationResult != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(validationResult, "validationResult");
                yield return validationResult;
            }

            // char.IsLower and char.IsUpper follow Unicode categories, so letters such as ä or Ä
            // also count.
            if (!newPassword.Any(s => char.IsLower(s)))
            {
                validationResult = new ValidationResult("Das Passwort muss mindestens einen Kleinbuchstaben enthalten.");
                if (validationResult != ValidationResult.Success)
                {
                    yield return validationResult;
                }
            }
            if (!newPassword.Any(s => char.IsUpper(s)))
            {
                validationResult = new ValidationResult("Das Passwort muss mindestens einen Großbuchstaben enthalten.");
                if (validationResult != ValidationResult.Success)
                {
                    yield return validationResult;
                }
            }
            if (!newPassword.Any(s => char.IsDigit(s)))
            {
                validationResult = new ValidationResult("Das Passwort muss mindestens eine Ziffer enthalten.");
                if (validationResult != ValidationResult.Success)
                {
                    yield return validationResult;
                }
            }
            // Example: "passwort" with a matching confirmation passes length and the lowercase
            // rule. It then yields the uppercase, digit and this special-character error, three
            // results in all.
            if (newPassword.All(s => char.IsLetterOrDigit(s)))
            {
                validationResult = new ValidationResult("Das Passwort muss mindestens ein Sonderzeichen enthalten.");
                if (validationResult != ValidationResult.Success)
                {
                    yield return validationResult;
                }
            }
        }
    }
}
