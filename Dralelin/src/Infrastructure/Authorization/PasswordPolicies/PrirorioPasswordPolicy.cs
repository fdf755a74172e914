/*
 * Validates a new password with one of two rule sets, chosen by IsMtUser. Accounts with a group
 * holding a MobilesTerminalLogin permission need a digits-only password of at least 4 characters.
 * All others need at least 8 characters with a lowercase letter, an uppercase letter, a digit and
 * a character that is neither letter nor digit. Composition errors are yielded first, then length,
 * then confirmation. All of them are yielded lazily, and validation does not stop at the first
 * failure.
 */
using Dralelin.AccessControl;
using Dralelin.Modules.AccessControl;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dralelin.License.PasswordPolicies;

namespace Dralelin.Infrastructure.Authorization.PasswordPolicies
{
    public sealed class PrirorioPasswordPolicy : DefaultPasswordPolicy
    {
        public override System.Collections.Generic.IEnumerable<ValidationResult> Validate(string newPassword, string newPasswordConfirmation, object account = null)
        {
            Account acc = account as Account;

            // Null inputs become empty strings, so the LINQ checks below always receive a string.
            newPassword = newPassword ?? string.Empty;
            newPasswordConfirmation = newPasswordConfirmation ?? string.Empty;

            var minimumPasswordLength = 8;
            if (IsMtUser(acc))
            {
                minimumPasswordLength = 4;
                // An empty password fails this digit rule and also the length rule below, so two
                // results are yielded.
                if (string.IsNullOrEmpty(newPassword) || !newPassword.All(char.IsDigit))
                {
                    var validationResult = new ValidationResult("Das Passwort darf nur aus Ziffer bestehen.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
            }
            else
            {
                if (!newPassword.Any(s => char.IsLower(s)))
                {
                    var validationResult = new ValidationResult("Das Passwort muss mindestens einen Kleinbuchstaben enthalten.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
                if (!newPassword.Any(s => char.IsUpper(s)))
                {
                    var validationResult = new ValidationResult("Das Passwort muss mindestens einen Großbuchstaben enthalten.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
                if (!newPassword.Any(s => char.IsDigit(s)))
                {
                    var validationResult = new ValidationResult("Das Passwort muss mindestens eine Ziffer enthalten.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
                // Fires when no character lies outside letters and digits. For example, "Abc12345"
                // passes the three rules above and the length of 8 but gets this error. An empty
                // password gets all four composition errors, because All is true on an empty
                // sequence.
                if (newPassword.All(s => char.IsLetterOrDigit(s)))
                {
                    var validationResult = new ValidationResult("Das Passwort muss mindestens ein Sonderzeichen enthalten.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
            }

            // minimumPasswordLength is 8, or 4 for MT users; this local hides the inherited
            // MinimumPasswordLength, which this policy does not read.
            var result = ValidateLength(newPassword, minimumPasswordLength);
            if (result != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(result, "validationResult");
                yield return result;
            }

            result = ValidatePasswordConfirmation(newPassword, newPasswordConfirmation);
            if (result != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(result, "validationResult");
                yield return result;
            }
        }

        /// <summary>
        /// True if any group of the account has any permission with MobilesTerminalLogin set.
        /// Gruppen and each Berechtigungen must be non-null, since Enumerable.Any throws
        /// ArgumentNullException on a null source.
        /// </summary>
        static bool IsMtUser(Account account) =>
            account != null &&
            account.Gruppen.Any(gruppe => gruppe.Berechtigungen.Any(berechtigung => berechtigung.MobilesTerminalLogin));
    }
}
