#region using

using System.Collections.Generic;
using System.Linq;
using System.Text;

using Briraria;
using Briraria.Diagnostics;

#endregion

namespace Dralelin.Infrastructure.PasswordManagement.PasswordHashers;

/// <summary>
///     This class is an implementation of <see cref="IPasswordHasher" /> and
///     <see cref="IDralelinPasswordHasher" /> which is based on a sha hashing algorithm as well as
///     a salt
///     for generating password hashes.
///     It uses an instance of <see cref="ISaltProvider" /> to generate salts.
/// </summary>
/// <seealso cref="IPasswordHasher" />
/// <seealso cref="IDralelinPasswordHasher" />
public abstract class SaltedSHAPasswordHasher : IDralelinPasswordHasher
{
    private readonly ISaltProvider saltProvider;


    /// <inheritdoc />
    public abstract PasswordHasherType HasherType { get; }


    /// <summary>
    ///     Returns a password hash for <paramref name="secret" /> to store.
    /// </summary>
    /// <param name="secret">
    ///     Must not be <see langword="null" />.
    /// </param>
    /// <param name="salt">
    ///     Must not be <see langword="null" />.
    /// </param>
    /// <returns>
    ///     <para>
    ///         Returns the hash of the concatenation of <paramref name="secret" /> and
    ///         <paramref name="salt" />.
    ///     </para>
    ///     <para>
    ///         The Hash is never <see langword="null" />.
    ///     </para>
    /// </returns>
    protected abstract byte[] GetPasswordHash(byte[] secret, byte[] salt);

    /// <param name="saltProvider">
    ///     Must not be <see langword="null" />
    /// </param>
    protected SaltedSHAPasswordHasher(ISaltProvider saltProvider)
    {
        Assert.NotNull(saltProvider, nameof(saltProvider));

        this.saltProvider = saltProvider;
    }


    /// <inheritdoc />
    public ISaveablePasswordHash HashPasswordForSave(string secret, IEnumerable<PasswordHashSetting> passwordHasherSpecificSettings)
    {
        Assert.NotNull(secret, nameof(secret));
        Assert.NotNull(passwordHasherSpecificSettings, nameof(passwordHasherSpecificSettings));

        int saltSize = GetSaltSize(passwordHasherSpecificSettings);

        byte[] salt = saltProvider.CreateSalt(saltSize);

        byte[] secretBytes = Encoding.UTF8.GetBytes(secret);

        return HashPassword(secretBytes, salt, passwordHasherSpecificSettings);
    }

    /// <inheritdoc />
    public PasswordHashResult HashPassword(byte[] secret, byte[] salt, IEnumerable<PasswordHashSetting> passwordHasherSpecificSettings)
    {
        Assert.NotNull(secret, nameof(secret));
        Assert.NotNull(salt, nameof(salt));
        Assert.NotNull(passwordHasherSpecificSettings, nameof(passwordHasherSpecificSettings));

        byte[] passwordHash = GetPasswordHash(secret, salt);

        return PasswordHashResult.FromPasswordHashAndSettings(
            passwordHash,
            salt,
            HasherType,
            passwordHasherSpecificSettings);
    }


    private static int GetSaltSize(IEnumerable<PasswordHashSetting> passwordHasherSpecificSettings)
    {
        Assert.NotNull(passwordHasherSpecificSettings, nameof(passwordHasherSpecificSettings));

        PasswordHashSetting? saltSizeSetting = passwordHasherSpecificSettings
            .FirstOrDefault(static s => string.Equals(s.Key, PasswordHashSetting.KeySaltSize, StringComparison.Ordinal));

        Assert.NotNull(saltSizeSetting, nameof(saltSizeSetting));

        if (!int.TryParse(saltSizeSetting!.Value, out int saltSize))
        {
            throw new ArgumentException("The Setting SaltSize.Value could not be parsed to an int.");
        }

        Assert.That(saltSize >= 1, "saltSize must be greater or equal to 1.");

        return saltSize;
    }
}
