/*
 * Checks PasswordManager over the four hashers it is given, and the reset PIN from
 * PasswordGenerator. A hash stored under one algorithm still verifies after the configured
 * algorithm changes, but then asks for a rehash. The PIN test recomputes the expected value by the
 * same steps.
 */
using System.Security.Cryptography;
using System.Text;
using Dralelin.Infrastructure.PasswordManagement;
using Dralelin.Infrastructure.PasswordManagement.PasswordHashers;
using Xunit;

namespace Tests.Dralelin;

public class PasswordManagementTests
{
    private static PasswordManager Manager(PasswordHasherType algorithm, PasswordHashSetting saltSize)
    {
        // The three SHA hashers share one salt provider; the identity hasher takes none.
        var salt = new DralelinSaltProvider();
        return new PasswordManager(
            new PasswordManagerSettings { Algorithm = algorithm, AlgorithmSpecificSettings = { saltSize } },
            new IPasswordHasher[] { new SHA1PasswordHasher(salt), new SHA256PasswordHasher(salt), new SHA512PasswordHasher(salt), new MSIdentityPasswordHasher() });
    }

    [Fact]
    public void AStoredHashVerifiesItsOwnPasswordAndAsksForARehashWhenTheSettingsChange()
    {
        var sha256 = Manager(PasswordHasherType.SHA256, PasswordHashSetting.SaltSizeRecommendedForSHA256());
        var stored = sha256.HashPasswordForSave("Geheim-123").PasswordData;

        Assert.Equal(1001337, BitConverter.ToInt32(stored));
        Assert.Equal(PasswordVerificationResult.Success, sha256.VerifyPassword(stored, "Geheim-123"));
        Assert.Equal(PasswordVerificationResult.Failed, sha256.VerifyPassword(stored, "geheim-123"));
        // A manager set to SHA-512 still verifies the SHA-256 hash, and reports that it should be
        // rehashed with the current settings.
        Assert.Equal(PasswordVerificationResult.SuccessButRehashNeeded,
            Manager(PasswordHasherType.SHA512, PasswordHashSetting.SaltSizeRecommendedForSHA512()).VerifyPassword(stored, "Geheim-123"));

        var identity = Manager(PasswordHasherType.MSIdentityHasher, PasswordHashSetting.SaltSizeRecommendedForSHA256());
        var identityHash = identity.HashPasswordForSave("Geheim-123").PasswordData;
        Assert.Equal(PasswordVerificationResult.Success, identity.VerifyPassword(identityHash, "Geheim-123"));
        Assert.Equal(PasswordVerificationResult.Failed, identity.VerifyPassword(identityHash, "Geheim-124"));
    }

    [Fact]
    public void TheResetPinComesFromTheSerialAndTheDay()
    {
        var generator = new PasswordGenerator();
        var day = new DateTime(2026, 12, 13, 8, 0, 0);
        // The input is the serial followed by the day as yyyyMMdd, hashed with MD5. The first four
        // bytes are read as an Int32, reduced modulo 10000 and made non-negative with Math.Abs,
        // because a negative Int32 leaves a negative remainder. The result is padded to four
        // digits.
        var hash = MD5.HashData(Encoding.ASCII.GetBytes("ABC12320261213"));

        Assert.Equal((Math.Abs(BitConverter.ToInt32(hash) % 10000)).ToString("0000"), generator.GetResetPin("ABC123", day));
        // Fifteen hours after 8:00 is 23:00 on the same day, so the PIN is unchanged; the next day
        // gives a different one.
        Assert.Equal(generator.GetResetPin("ABC123", day), generator.GetResetPin("ABC123", day.AddHours(15)));
        Assert.NotEqual(generator.GetResetPin("ABC123", day), generator.GetResetPin("ABC123", day.AddDays(1)));
    }
}
