/*
 * Checks a new password for length and confirmation, plus a four-digit form for accounts in the
 * group named Kassierer, and yields one ValidationResult for each rule that fails. Validate is an
 * iterator, so nothing runs until the caller enumerates it. Every rule is evaluated; it does not
 * stop at the first failure. IsKassierer decides both the length bounds and the digit check. An
 * account argument that is null or not an Account is treated as non-Kassierer.
 */
using Dralelin.AccessControl;
using Dralelin.Modules.AccessControl;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dralelin.License.PasswordPolicies;

namespace Dralelin.Infrastructure.Authorization.PasswordPolicies
{
    public sealed class JalriroPasswordPolicy : DefaultPasswordPolicy
    {
        public override System.Collections.Generic.IEnumerable<ValidationResult> Validate(string newPassword, string newPasswordConfirmation, object account = null)
        {
            Account acc = account as Account;

            // Null inputs become empty strings so the inherited helpers and the digit check never
            // receive null; an empty password is then judged by the length rule.
            if (newPassword == null)
            {
                newPassword = string.Empty;
            }
            if (newPasswordConfirmation == null)
            {
                newPasswordConfirmation = string.Empty;
            }

            // Kassierer accounts use 4 as the floor, the same value passed as the maximum below;
            // every other account uses the inherited MinimumPasswordLength.
            int minimumPasswordLengthCheck = IsKassierer(acc) ? 4 : MinimumPasswordLength;

            var result = ValidateLength(newPassword, minimumPasswordLengthCheck);
            // ValidationResult.Success is null, so this tests whether the helper returned an
            // error.
            if (result != ValidationResult.Success)
            {
                Briraria.Diagnostics.Assert.NotNull(result, "validationResult");
                yield return result;
            }

            if (IsKassierer(acc))
            {
                result = ValidateMaxLength(newPassword, 4);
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
                // The password is never null here, so the ?. and ?? false never take effect.
                // char.IsDigit is true for any Unicode decimal digit. An empty string passes All,
                // leaving it to the length rule.
                if (!newPassword?.All(char.IsDigit) ?? false)
                {
                    var validationResult = new ValidationResult("Das Passwort darf nur aus vier Ziffern (0-9) bestehen.");
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return validationResult;
                    }
                }
            }
        }

        /// <summary>
        /// Compares each group's Bezeichnung with "Kassierer" ordinally, so the case must match
        /// exactly; a null account or null Gruppen gives false.
        /// </summary>
        static bool IsKassierer(Account account)
        {
            if (account?.Gruppen != null)
            {
                foreach (BenutzerGruppe gruppe in account.Gruppen)
                {
                    if (string.Equals(gruppe.Bezeichnung, "Kassierer", StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
