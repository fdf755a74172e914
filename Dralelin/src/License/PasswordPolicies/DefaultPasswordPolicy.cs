using Briraria.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.License.PasswordPolicies
{
    /// <summary>
    /// Default password policy.
    /// We will not validate complexity because it is unclear if all characters will be used in a web scenario.
    /// </summary>
    public class DefaultPasswordPolicy : IPasswordPolicy
    {
        /// <summary>
        /// Gets the minimium password length.
        /// </summary>
        public const int MinimumPasswordLength = 6;

        /// <inheritdoc />
        public virtual IEnumerable<ValidationResult> Validate(string newPassword, string newPasswordConfirmation, object account = null)
        {
            // Null input counts as empty, so a null password fails the length check and only
            // matches a null or empty confirmation.
            if (newPassword == null)
            {
                newPassword = string.Empty;
            }

            if (newPasswordConfirmation == null)
            {
                newPasswordConfirmation = string.Empty;
            }

            // The confirmation check runs first, so when both fail its message comes before the
            // length message.
            var validationResult = ValidatePasswordConfirmation(newPassword, newPasswordConfirmation);
            if (validationResult != ValidationResult.Success)
            {
                // The assertion guards the yield, since each check returns either Success or a new
                // result.
                Assert.NotNull(validationResult, nameof(validationResult));
                yield return validationResult;
            }

            // Length is counted in UTF-16 code units, so a character outside the BMP counts as 2.
            validationResult = ValidateLength(newPassword, MinimumPasswordLength);
            if (validationResult != ValidationResult.Success)
            {
                Assert.NotNull(validationResult, nameof(validationResult));
                yield return validationResult;
            }
        }

        /// <summary>
        /// Validates a password confirmation.
        /// </summary>
        /// <param name="password">The newly typed in password.</param>
        /// <param name="passwordConfirmation">The confirmation the to be typed in password.</param>
        /// <returns>Retunrs a new ValidationResult object.</returns>
        protected static ValidationResult ValidatePasswordConfirmation(string password, string passwordConfirmation)
        {
            // Ordinal comparison, so a difference only in case or normalisation is a mismatch.
            if (!string.Equals(password, passwordConfirmation, System.StringComparison.Ordinal))
            {
                return new ValidationResult("Die Eingabe im Feld \"Neues Passwort bestätigen\" stimmt nicht mit der Eingabe im Feld \"Neues Passwort\" überein.");
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// Gets the minimum password length.
        /// </summary>
        /// <param name="password">A password.</param>
        /// <param name="minimumPasswordLength">The minimum length of a password.</param>
        /// <returns>Returns a new ValidationResult object.</returns>
        protected static ValidationResult ValidateLength(string password, int minimumPasswordLength)
        {
            if (password.Length < minimumPasswordLength)
            {
                return new ValidationResult($"Das Passwort muss mindestens {minimumPasswordLength} Zeichen lang sein.");
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// Gets the maximum password length.
        /// </summary>
        /// <param name="password">A password.</param>
        /// <param name="maximumPasswordLength">The maximum password length.</param>
        /// <returns>Returns a new ValidationResult object.</returns>
		protected static ValidationResult ValidateMaxLength(string password, int maximumPasswordLength)
		{
			// The base Validate never calls this; subclasses use it to add an upper limit.
			if (password.Length > maximumPasswordLength)
			{
				return new ValidationResult($"Das Passwort darf höchstens {maximumPasswordLength} Zeichen lang sein.");
			}

			return ValidationResult.Success;
		}
	}
}
