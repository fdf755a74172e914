/*
 * Hashes new passwords with the configured algorithm and verifies provided passwords against
 * stored data. A four-byte format marker at the start of the stored bytes decides the path.
 * Identity-format data goes to the MSIdentityPasswordHasher picked at construction. Other data is
 * parsed into a PasswordHashResult and hashed again with the stored algorithm, salt and settings.
 * After a match, the stored settings are compared with the current ones to report whether a rehash
 * is due.
 */
using Briraria;
using Briraria.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;
using Dralelin.Infrastructure.PasswordManagement.PasswordHashers;

namespace Dralelin.Infrastructure.PasswordManagement;

public sealed class PasswordManager
{
    private readonly IEnumerable<IPasswordHasher> hashers;
    private readonly PasswordManagerSettings settings;
    private readonly MSIdentityPasswordHasher mSIdentityPasswordHasher;

    /// <summary>
    /// The hasher sequence is kept as given and searched again on every lookup. First throws
    /// InvalidOperationException when the sequence holds no MSIdentityPasswordHasher.
    /// </summary>
    public PasswordManager(PasswordManagerSettings settings, IEnumerable<IPasswordHasher> hashers)
    {
        Assert.NotNull(settings);
        Assert.NotNull(hashers);

        this.settings = settings;
        this.hashers = hashers;
        mSIdentityPasswordHasher = hashers.OfType<MSIdentityPasswordHasher>().First();

    }


    public ISaveablePasswordHash HashPasswordForSave(string providedPassword)
    {
        Assert.NotNullOrWhiteSpace(providedPassword);

        return GetPasswordHasher(settings.Algorithm)
            .HashPasswordForSave(providedPassword, settings.AlgorithmSpecificSettings);
    }


    /// <summary>
    /// The first four bytes, read as an Int32 in machine byte order, select identity or Dralelin
    /// format, so the data needs at least four bytes. On the Dralelin path the provided password is
    /// UTF-8 encoded.
    /// </summary>
    public PasswordVerificationResult VerifyPassword(byte[] storedPasswordData, string providedPassword)
    {
        // Passwort eines Identity Benutzers

        if (BitConverter.ToInt32(storedPasswordData) == PasswordDataSerializerFormat.MSIdentityPasswort)
            return mSIdentityPasswordHasher.VerifyPassword(storedPasswordData, providedPassword);

        var passwordDataResult = PasswordHashResult.FromStoredPasswordData(storedPasswordData);
        var providedPasswordBytes = Encoding.UTF8.GetBytes(providedPassword);

        return VerifyPasswordWithDralelinFormat(passwordDataResult, providedPasswordBytes);
    }

    private PasswordVerificationResult VerifyPasswordWithDralelinFormat(PasswordHashResult storedPassword, byte[] providedPassword)
    {
        Assert.NotNull(storedPassword);
        Assert.NotNull(providedPassword);
        Assert.InEnumDefined(storedPassword.Algorithm);
        Assert.NotNull(storedPassword.AlgorithmSpecificSettings);

        var storedSettings = new PasswordManagerSettings
        {
            Algorithm = storedPassword.Algorithm,
            AlgorithmSpecificSettings = storedPassword.AlgorithmSpecificSettings
        };

        // The hasher is chosen by the stored algorithm, not the current one, so older records
        // still verify after the configuration changes. A hasher that is not an
        // IDralelinPasswordHasher leads to the throw below, and an unregistered algorithm throws
        // in GetPasswordHasher.
        var passwordHasher = GetPasswordHasher(storedPassword.Algorithm) as IDralelinPasswordHasher;
        if (passwordHasher != null)
        {
            // Hashing with the stored salt and settings reproduces the stored hash for the right
            // password; equal Base64 strings mean equal hash bytes.
            var hashResult = passwordHasher.HashPassword(providedPassword, storedPassword.Salt, storedSettings.AlgorithmSpecificSettings);
            if (string.Equals(storedPassword.Base64Password, hashResult.Base64Password, StringComparison.Ordinal))
            {
                // The rehash check runs only after a match, so a wrong password is reported as
                // Failed whatever the settings.
                if (ShouldRehashDralelinFormat(storedSettings, settings))
                    return PasswordVerificationResult.SuccessButRehashNeeded;

                return PasswordVerificationResult.Success;
            }
        }
        else
            throw new InvalidOperationException("Ungültige PasswordData: Hashing-Algorithmus, welches im PasswordHashResult gespeichert ist, unterstützt keine Hashes im Dralelin-Format.");

        return PasswordVerificationResult.Failed;
    }
    
    /// <summary>
    /// Checks that the marker in the first four bytes of PasswordData agrees with Algorithm: the
    /// identity marker for MSIdentityHasher, the Dralelin marker for every other algorithm.
    /// </summary>
    public static void ValidatePasswordHashResult(ISaveablePasswordHash password)
    {
        Assert.NotNull(password.PasswordData);
        Assert.NotNull(password.Password);
        Assert.NotNull(password.Salt);
        Assert.InEnumDefined(password.Algorithm);

        if (password.Algorithm == PasswordHasherType.MSIdentityHasher)
            Assert.Equal(PasswordDataSerializerFormat.MSIdentityPasswort, BitConverter.ToInt32(password.PasswordData), "Algorithm");
        else
            Assert.Equal(PasswordDataSerializerFormat.PasswordData, BitConverter.ToInt32(password.PasswordData), "Algorithm");
    }

    private IPasswordHasher GetPasswordHasher(PasswordHasherType type)
    {
        Assert.InEnumDefined(type);
        Assert.NotNull(hashers);

        // If several hashers share a HasherType, the first in sequence order wins.
        return hashers.FirstOrDefault(h => h.HasherType == type) ?? throw new InvalidOperationException($"No passwordHasher for HasherType: {type} found.");
    }

    private static bool ShouldRehashDralelinFormat(PasswordManagerSettings storedSettings, PasswordManagerSettings currentSettings)
    {
        ValidateSetting(storedSettings, nameof(storedSettings));
        ValidateSetting(currentSettings, nameof(currentSettings));

        return storedSettings.Algorithm != currentSettings.Algorithm ||
            SpecificSettingsChanged(storedSettings, currentSettings);
    }

    private static bool SpecificSettingsChanged(PasswordManagerSettings storedSettings, PasswordManagerSettings currentSettings)
    {
        ValidateSetting(storedSettings, nameof(storedSettings));
        ValidateSetting(currentSettings, nameof(currentSettings));

        // Only current settings flagged ShouldCompareForRehash count; stored entries missing from
        // the current list are ignored, and so is the stored flag. Example: a flagged current
        // SaltSize of "64" against a stored "32" gives true, and so does a stored list without
        // SaltSize.
        foreach (var currentSetting in currentSettings.AlgorithmSpecificSettings.Where(s => s.ShouldCompareForRehash))
        {
            // Keys match ordinally and case-sensitively; with duplicate stored keys, Find returns
            // the first.
            var storedSetting = storedSettings.AlgorithmSpecificSettings.Find(s => string.Equals(s.Key, currentSetting.Key, StringComparison.Ordinal));
            if (storedSetting == null)
                return true;

            if (!string.Equals(storedSetting.Value, currentSetting.Value, StringComparison.Ordinal))
                return true;
        }
        return false;
    }

    private static void ValidateSetting(PasswordManagerSettings settings, string name)
    {
        Assert.NotNull(settings);
        Assert.InEnumDefined(settings.Algorithm);
        Assert.NotNull(settings.AlgorithmSpecificSettings);
    }
}

public sealed class PasswordManagerSettings : ICloner<PasswordManagerSettings>
{
    [XmlAttribute]
    public PasswordHasherType Algorithm { get; set; }
    /// <summary>
    /// Each list entry serializes as a PasswordManagerSetting element.
    /// </summary>
    [XmlElement("PasswordManagerSetting")]
    public List<PasswordHashSetting> AlgorithmSpecificSettings { get; set; } = new();

    /// <summary>
    /// Copies every read-only entry into a new PasswordHashSetting, so the result can be changed
    /// without touching the source.
    /// </summary>
    public static PasswordManagerSettings FromReadOnlySettings(ReadOnlyPasswordManagerSettings settings)
    {
        Assert.NotNull(settings);

        return new PasswordManagerSettings
        {
            Algorithm = settings.Algorithm,
            AlgorithmSpecificSettings = settings.AlgorithmSpecificSettings
                .Select(s => new PasswordHashSetting
                {
                    Key = s.Key,
                    Value = s.Value,
                    ShouldCompareForRehash = s.ShouldCompareForRehash
                })
                .ToList()
        };
    }

    /// <summary>
    /// Clones each list entry too, so edits to the copy's settings leave the original untouched.
    /// </summary>
    public PasswordManagerSettings DeepClone()
    {
        return new PasswordManagerSettings
        {
            Algorithm = Algorithm,
            AlgorithmSpecificSettings = AlgorithmSpecificSettings.ConvertAll(s => s.DeepClone())
        };
    }
}
