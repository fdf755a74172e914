/*
 * Holds a password hash record (algorithm, hash, salt, algorithm settings and the serialized
 * bytes) together with the settings entries that tune hashing. Two static factories check their
 * inputs and hand off to PasswordHashResultFactory with one shared serializer. One builds a record
 * from a fresh hash, the other reads a record back from stored bytes. PasswordHashSetting entries
 * carry a ShouldCompareForRehash flag that PasswordManager uses to decide whether a verified
 * password must be hashed again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Briraria;
using Briraria.Diagnostics;
using Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

namespace Dralelin.Infrastructure.PasswordManagement;

public sealed class PasswordHashResult : ISaveablePasswordHash
{
    #region Konstanten und Klassendaten

    /// <summary>
    /// Both factories share this serializer, so records are written and read in the same format.
    /// </summary>
    private static readonly IBinarySerializer<PasswordHashResult> Serializer = new PasswordHashResultSerializerV1();
    #endregion


    /// <summary>
    /// PasswordManager compares hashes through this string with ordinal equality.
    /// </summary>
    public string Base64Password
    {
        get
        {
            Assert.NotNull(Password);

            return Convert.ToBase64String(Password);
        }
    }

    public PasswordHasherType Algorithm { get; set; }

    public byte[] PasswordData { get; set; }

    public byte[] Password { get; set; }

    public byte[] Salt { get; set; }

    public List<PasswordHashSetting> AlgorithmSpecificSettings { get; set; } = new();

    public static PasswordHashResult FromPasswordHashAndSettings(
        byte[] passwordHash,
        byte[] salt,
        PasswordHasherType hasherType,
        IEnumerable<PasswordHashSetting> passwordHasherSpecificSetting)
    {
        Assert.NotNull(passwordHash);
        // Hash and salt are each capped at 256 bytes; longer input fails the assertion before
        // anything reaches the factory.
        Assert.That(passwordHash.Length <= 256, "passwordHash Maxlength is 256 bytes.");
        Assert.NotNull(salt);
        Assert.That(salt.Length <= 256, "salt Maxlength is 256 bytes.");
        Assert.InEnumDefined(hasherType);
        Assert.NotNull(passwordHasherSpecificSetting);

        return new PasswordHashResultFactory(Serializer).FromPasswordHashAndSettings(passwordHash, salt, hasherType, passwordHasherSpecificSetting);
    }

    public static PasswordHashResult FromStoredPasswordData(byte[] passwordData)
    {
        Assert.NotNull(passwordData);

        return new PasswordHashResultFactory(Serializer).FromStoredPasswordData(passwordData);
    }
}

public sealed class PasswordHashSetting : ICloner<PasswordHashSetting>
{
    #region Konstanten

    public const string KeySaltSize = "SaltSize";
    #endregion

    [XmlAttribute]
    public string Key { get; set; } = string.Empty;

    [XmlAttribute]
    public string Value { get; set; } = string.Empty;

    [XmlAttribute]
    public bool ShouldCompareForRehash { get; set; }

    /// <summary>
    /// The sizes 20, 32 and 64 bytes equal the digest lengths of SHA-1, SHA-256 and SHA-512.
    /// </summary>
    public static PasswordHashSetting SaltSizeRecommendedForSHA1()
    {
        return CreateSaltSize(20);
    }

    public static PasswordHashSetting SaltSizeRecommendedForSHA256()
    {
        return CreateSaltSize(32);
    }

    public static PasswordHashSetting SaltSizeRecommendedForSHA512()
    {
        return CreateSaltSize(64);
    }

    /// <summary>
    /// Stores the size as an invariant-culture string, so 32 becomes "32". The entry is flagged for
    /// rehash comparison by default, so changing the configured salt size marks stored passwords
    /// for rehash.
    /// </summary>
    public static PasswordHashSetting CreateSaltSize(int size, bool shouldCompareForRehash = true)
    {
        Assert.That(size >= 1, "size muster be greater or equals 1");

        return new PasswordHashSetting
        {
            Key = KeySaltSize,
            Value = size.ToString(CultureInfo.InvariantCulture),
            ShouldCompareForRehash = shouldCompareForRehash
        };
    }

    public PasswordHashSetting DeepClone()
    {
        return new PasswordHashSetting
        {
            Key = Key,
            Value = Value,
            ShouldCompareForRehash = ShouldCompareForRehash
        };
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Key, Value, ShouldCompareForRehash);
    }
}
