/*
 * Wraps stored password data produced by the identity hasher, where only PasswordData carries
 * content. Password and Salt return a new one-byte array on each read, which satisfies the
 * non-null checks in PasswordManager.ValidatePasswordHashResult.
 */
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.PasswordManagement;
public sealed class IdentityPasswordHash : ISaveablePasswordHash
{
    public byte[] PasswordData { get; }

    public byte[] Password => new byte[1];

    public byte[] Salt => new byte[1];

    public PasswordHasherType Algorithm => PasswordHasherType.MSIdentityHasher;

    public IdentityPasswordHash(byte[] passwordData)
    {
        Assert.NotNullOrEmpty(passwordData);

        PasswordData = passwordData;
    }
}
