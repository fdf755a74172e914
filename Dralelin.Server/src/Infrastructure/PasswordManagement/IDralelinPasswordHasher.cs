using System.Collections.Generic;
using System.Security.Cryptography;

namespace Dralelin.Infrastructure.PasswordManagement;

/// <summary>
/// Adds hashing with a caller-supplied salt to the base hasher, so the same salt can reproduce a
/// stored hash when checking a password.
/// </summary>
public interface IDralelinPasswordHasher : IPasswordHasher
{
    /// <summary>
    ///     Hashes a password with a given salt, if a salt is neccessary (at least 8 bytes long)
    /// </summary>
    /// <param name="secret">The secret</param>
    /// <param name="salt">The salt (optional can be empty)</param>
    /// <param name="passwordHasherSpecificSettings">
    ///     Can be empty. If fields are relevant for the hashing alorithm they can be added with a key
    ///     value pair
    /// </param>
    /// <returns>
    ///     <c>HashPasswordResult</c> with the password hash, the original salt you have provided and the length of the
    ///     salt
    /// </returns>
    PasswordHashResult HashPassword(byte[] secret, byte[] salt, IEnumerable<PasswordHashSetting> passwordHasherSpecificSettings);
}
