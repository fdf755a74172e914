/*
 * Checks the password rules of DefaultPasswordPolicy and PrirorioPasswordPolicy, one message per
 * broken rule. The account goes in as the third argument.
 */
using Dralelin.AccessControl;
using Dralelin.Infrastructure.Authorization.PasswordPolicies;
using Dralelin.License.PasswordPolicies;
using Dralelin.Modules.AccessControl;
using Xunit;

namespace Tests.Dralelin;

public class PasswordPolicyTests
{
    /// <summary>
    /// The null-forgiving operators let cases pass null for the password and the confirmation.
    /// </summary>
    private static string[] Errors(DefaultPasswordPolicy policy, string? password, string? confirmation, object? account = null) =>
        policy.Validate(password!, confirmation!, account).Select(r => r.ErrorMessage!).ToArray();

    [Fact]
    public void DefaultPolicyNeedsSixCharactersAndAnExactConfirmation()
    {
        var policy = new DefaultPasswordPolicy();

        Assert.Empty(Errors(policy, "geheim", "geheim"));
        Assert.Contains("mindestens 6 Zeichen", Assert.Single(Errors(policy, "kurz", "kurz")));
        Assert.Contains("stimmt nicht", Assert.Single(Errors(policy, "Geheim", "geheim")));
        // A null password counts as too short, and a null confirmation of it is no mismatch.
        Assert.Contains("mindestens 6 Zeichen", Assert.Single(Errors(policy, null, null)));
        var both = Errors(policy, "kurz", "lang");
        Assert.Equal(2, both.Length);
        // With two errors, the mismatch comes first.
        Assert.Contains("stimmt nicht", both[0]);
    }

    [Fact]
    public void PrirorioPolicyWantsFourCharacterClassesButOnlyDigitsFromTerminalUsers()
    {
        var policy = new PrirorioPasswordPolicy();
        var mtUser = new Account { Gruppen = { new BenutzerGruppe { Berechtigungen = { new Berechtigung { MobilesTerminalLogin = true } } } } };
        var plainUser = new Account { Gruppen = { new BenutzerGruppe { Berechtigungen = { new Berechtigung() } } } };

        Assert.Empty(Errors(policy, "Abcdef1!", "Abcdef1!"));
        // "abcdefgh" has the length, but lacks the upper case, digit and special character that
        // "Abcdef1!" has, one message each.
        Assert.Equal(3, Errors(policy, "abcdefgh", "abcdefgh").Length);
        Assert.Contains("mindestens 8 Zeichen", Assert.Single(Errors(policy, "Ab1!xyz", "Ab1!xyz")));
        // For a user without the terminal login privilege, "1234" breaks the 8-character minimum
        // and lacks three classes, which makes four messages.
        Assert.Equal(4, Errors(policy, "1234", "1234", plainUser).Length);

        // A group privilege with MobilesTerminalLogin switches to a digits-only rule with at least
        // four characters.
        Assert.Empty(Errors(policy, "1234", "1234", mtUser));
        Assert.Contains("Ziffer", Assert.Single(Errors(policy, "12a4", "12a4", mtUser)));
        Assert.Contains("mindestens 4 Zeichen", Assert.Single(Errors(policy, "123", "123", mtUser)));
        Assert.Contains("stimmt nicht", Assert.Single(Errors(policy, "1234", "1235", mtUser)));
    }
}
