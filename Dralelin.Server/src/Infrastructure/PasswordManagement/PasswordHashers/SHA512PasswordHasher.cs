/*
 * Supplies the SHA-512 step for SaltedSHAPasswordHasher. HasherType tags results as SHA512, and
 * GetPasswordHash passes the secret and salt to CryptographyHelper.SHA512. Salt creation and
 * building the result stay with the base class.
 */
using Briraria;
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.PasswordManagement.PasswordHashers;

/// <inheritdoc />
public sealed class SHA512PasswordHasher : SaltedSHAPasswordHasher
{
    /// <inheritdoc />
    public override PasswordHasherType HasherType => PasswordHasherType.SHA512;


    /// <inheritdoc />
    public SHA512PasswordHasher(ISaltProvider saltProvider)
        : base(saltProvider)
    {
    }

    /// <inheritdoc />
    protected override byte[] GetPasswordHash(byte[] secret, byte[] salt)
    {
        Assert.NotNull(secret, nameof(secret));
        Assert.NotNull(salt, nameof(salt));

        return CryptographyHelper.SHA512(secret, salt);
    }
}
