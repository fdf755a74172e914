/*
 * Returns the same password for every target id and ignores the id; a null password is stored as
 * the empty string.
 */
namespace Briraria.Storage;

public sealed class SinglePasswordStore : IPasswordStore
{
    private readonly string password;

    public SinglePasswordStore(string password)
    {
        this.password = password ?? string.Empty;
    }

    public string GetPasswordFor(string? targetId)
    {
        return this.password;
    }
}
