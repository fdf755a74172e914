/*
 * Extends the default password policy with an old-password check. The base rules validate the new
 * password against its confirmation. When an Account is passed, its clear-text password must equal
 * the given old password, or one more error is added.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dralelin.License;
using Dralelin.License.PasswordPolicies;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Module.Login.Services;

public sealed class MobilePasswordPolicy : DefaultPasswordPolicy
{
    public IEnumerable<ValidationResult> Validate(string oldPassword, string newPassword, string newPasswordConfirmation, object? account = null)
    {
        var results = new List<ValidationResult>(base.Validate(newPassword, newPasswordConfirmation));
        // If account is null or not an Account, this check is skipped and only the base results
        // are returned.
        if (account is Account { ClearPassword: var clearPassword } && clearPassword != oldPassword)
        {
            results.Add(new ValidationResult("Das alte Passwort ist nicht korrekt."));
        }
        return results;
    }
}
