using System.Security.Cryptography;

using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Hilfsklasse zum Berechnen von Hashes.
/// </summary>
public static class CryptographyHelper
{
    /// <summary>
    /// Fills a new array of the given size with cryptographically random bytes.
    /// </summary>
    public static byte[] CreateSalt(int size)
    {
        using RNGCryptoServiceProvider provider = new();
        var salt = new byte[size];
        provider.GetBytes(salt);
        return salt;
    }

    /// <summary>
    /// Berechnet die SHA1-Summe.
    /// </summary>
    /// <param name="secret">Zu berechnender Byte-Array.</param>
    /// <returns>Hash des Byte-Arrays.</returns>
    public static byte[] SHA1(byte[] secret)
    {
        return SHA1(secret, null);
    }

    /// <summary>
    /// Berechnet die SHA1-Summe.
    /// </summary>
    /// <param name="secret">Zu berechnender Byte-Array.</param>
    /// <param name="salt">Salt, der an den Byte-Array angehängt werden soll.</param>
    /// <returns>Hash des Byte-Arrays.</returns>
    public static byte[] SHA1(byte[] secret, byte[]? salt)
    {
        return ComputeHash(secret, salt, new SHA1CryptoServiceProvider());
    }

    /// <summary>
    /// Berechnet die SHA256-Summe
    /// </summary>
    /// <param name="secret">Zu berechnender Byte-Array.</param>
    /// <param name="salt">Salt, der an den Byte-Array angehängt werden soll.</param>
    /// <returns>Hash des Byte-Arrays.</returns>
    public static byte[] SHA256(byte[] secret, byte[] salt)
    {
        return ComputeHash(secret, salt, new SHA256CryptoServiceProvider());
    }

    /// <summary>
    /// Berechnet die SHA512-Summe.
    /// </summary>
    /// <param name="secret">Zu berechnender Byte-Array mit dem Geheimpasswort.</param>
    /// <param name="salt">Salt, der an den Byte-Array angehängt werden soll.</param>
    /// <returns>Hash des Byte-Arrays.</returns>
    public static byte[] SHA512(byte[] secret, byte[] salt)
    {
        return ComputeHash(secret, salt, new SHA512CryptoServiceProvider());
    }

    /// <summary>
    /// Hashes secret followed by salt; a null salt hashes only the secret, so the same secret with
    /// and without salt gives different results.
    /// </summary>
    private static byte[] ComputeHash(byte[] secret, byte[]? salt, HashAlgorithm algorithm)
    {
        Assert.NotNull(secret, nameof(secret));
        // The algorithm instance is passed in and disposed here, so each call must pass a fresh
        // instance.
        using (algorithm)
        {
            List<byte> buffer = [];
            buffer.AddRange(secret);
            if (salt != null)
                buffer.AddRange(salt);
            return algorithm.ComputeHash(buffer.ToArray());
        }
    }
}
