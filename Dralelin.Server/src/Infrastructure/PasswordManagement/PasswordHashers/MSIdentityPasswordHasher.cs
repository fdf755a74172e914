#region using

using System.Collections.Generic;
using System.Security.Cryptography;

using Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

using Microsoft.AspNetCore.Identity;

#endregion

namespace Dralelin.Infrastructure.PasswordManagement.PasswordHashers;

/// <summary>
///     This class is an <see cref="IPasswordHasher" /> implementation which internally wraps the
///     default implementation of <see cref="PasswordHasher{TUser}" />.
///     The purpose of this class is to make it easier to use ASP.NETs default implementation
///     and keep the <see cref="PasswordManager" /> agnostic of the underlying implementation.
/// </summary>
public sealed class MSIdentityPasswordHasher : IPasswordHasher
{
    private readonly PasswordHasher<object?> identitypasswordHasher;


    /// <inheritdoc />
    public PasswordHasherType HasherType => PasswordHasherType.MSIdentityHasher;


    private static byte[] FormatMarker => BitConverter.GetBytes(PasswordDataSerializerFormat.MSIdentityPasswort);


    public MSIdentityPasswordHasher()
        => identitypasswordHasher = new PasswordHasher<object?>();


    /// <inheritdoc />
    /// <remarks>
    ///     This implementation of Hash always uses ASP.NETs built-in default NotASalt (read:
    ///     Salt).<br/>
    ///     This is why <paramref name="password" /> is the only parameter used, while others are
    ///     ignored.<br />
    /// </remarks>
    public ISaveablePasswordHash HashPasswordForSave(string password, IEnumerable<PasswordHashSetting> passwordHashSettings)
    {
        byte[] passwordHash = Convert.FromBase64String(identitypasswordHasher.HashPassword(null, password));
        byte[] formatMarker = FormatMarker;

        byte[] finalPasswordHash = new byte[formatMarker.Length + passwordHash.Length];
        int index = 0;

        ReadOnlySpan<byte> formatMarkerSpan = formatMarker;
        formatMarkerSpan.CopyTo(finalPasswordHash.AsSpan(index, formatMarkerSpan.Length));
        index += formatMarkerSpan.Length;

        ReadOnlySpan<byte> passwordHashSpan = passwordHash;
        passwordHashSpan.CopyTo(finalPasswordHash.AsSpan(index, passwordHashSpan.Length));
        index += passwordHashSpan.Length;

        return new IdentityPasswordHash(finalPasswordHash);
    }

    /// <inheritdoc />
    /// <remarks>
    ///     The ASP.NET IPasswordHasher implementation does not distinguish between password
    ///     and settings, so we cant make use of that and will need to hack around it a bit
    /// </remarks>
    public PasswordVerificationResult VerifyPassword(byte[] storedPasswordData, string providedPassword)
    {
        byte[] formatMarker = storedPasswordData[..4];
        byte[] passwordHash = storedPasswordData[4..];

        if (!CryptographicOperations.FixedTimeEquals(formatMarker, FormatMarker))
        {
            throw new InvalidOperationException("Stored password data is not a MSIdentityHasher hash.");
        }

        string identityPasswordHash = Convert.ToBase64String(passwordHash);

        return ConvertPasswordVerificationResult(identitypasswordHasher.VerifyHashedPassword(null, identityPasswordHash, providedPassword));
    }

    private static PasswordVerificationResult ConvertPasswordVerificationResult(Microsoft.AspNetCore.Identity.PasswordVerificationResult result)
    {
        return result switch
        {
            Microsoft.AspNetCore.Identity.PasswordVerificationResult.Failed => PasswordVerificationResult.Failed,
            Microsoft.AspNetCore.Identity.PasswordVerificationResult.Success => PasswordVerificationResult.Success,
            Microsoft.AspNetCore.Identity.PasswordVerificationResult.SuccessRehashNeeded => PasswordVerificationResult.SuccessButRehashNeeded,
            _ => throw new NotImplementedException($"PasswordVerificationResult nicht bekannt: {result}"),
        };
    }
}
