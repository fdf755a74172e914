/*
 * Declares a password lookup by target id.
 */
namespace Briraria.Storage;

public interface IPasswordStore
{
    string GetPasswordFor(string targetId);
}
