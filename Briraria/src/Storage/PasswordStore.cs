/*
 * Makes single-password stores: Empty is one shared instance, and a null password ends up as the
 * empty string.
 */
namespace Briraria.Storage;

public static class PasswordStore
{
    public static readonly IPasswordStore Empty = new SinglePasswordStore(string.Empty);

    public static IPasswordStore WithPassword(string? password)
    {
        return new SinglePasswordStore(password!);
    }
}
