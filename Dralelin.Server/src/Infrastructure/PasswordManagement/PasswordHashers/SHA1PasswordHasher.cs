/*
 * Supplies the SHA-1 step for SaltedSHAPasswordHasher. HasherType tags results as SHA1, and
 * GetPasswordHash passes the secret and salt to CryptographyHelper.SHA1. Salt creation and
 * building the result stay with the base class.
 */
using Briraria;
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.PasswordManagement.PasswordHashers;

/// <inheritdoc />
public sealed class SHA1PasswordHasher : SaltedSHAPasswordHasher
{
    /// <inheritdoc />
    public override PasswordHasherType HasherType => PasswordHasherType.SHA1;


    /// <inheritdoc />
    public SHA1PasswordHasher(ISaltProvider saltProvider)
        : base(saltProvider)
    {
    }

    /// <inheritdoc />
    protected override byte[] GetPasswordHash(byte[] secret, byte[] salt)
    {
        Assert.NotNull(secret, nameof(secret));
        Assert.NotNull(salt, nameof(salt));

        return CryptographyHelper.SHA1(secret, salt);
    }
}
