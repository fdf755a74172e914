/*
 * Compares PasswordHashResult instances by value: the algorithm, the PasswordData, Password and
 * Salt bytes, and the ordered list of algorithm-specific settings, which are checked pair by pair
 * with PasswordHashSettingEqualityComparer. Byte arrays are turned into Base64 strings so they can
 * be compared ordinally and added to HashCode, and a null array becomes the empty string, so null
 * and an empty array count as equal. Equals runs ResultEqual first and reaches SettingsEqual only
 * if that passes.
 */
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.PasswordManagement.Comparers;

/// <inheritdoc />
public sealed class PasswordHashResultEqualityComparer : IEqualityComparer<PasswordHashResult>
{
    /// <summary>
    /// One shared instance for every comparison; the comparer has no fields of its own.
    /// </summary>
    private static readonly PasswordHashSettingEqualityComparer PasswordHashSettingComparer = new();


    /// <inheritdoc />
    public bool Equals(PasswordHashResult? x, PasswordHashResult? y)
        => ResultEqual(x, y) && SettingsEqual(x, y);

    /// <inheritdoc />
    /// <remarks>
    ///     Might cause Collisions. Apart for whatever happened if (!) <see cref="HashCode" />s are stored.
    /// </remarks>
    public int GetHashCode(PasswordHashResult obj)
    {
        Assert.NotNull(obj, nameof(obj));
        Assert.NotNull(obj.AlgorithmSpecificSettings, $"{nameof(obj)}.{nameof(obj.AlgorithmSpecificSettings)}");

        HashCode hashCode = new HashCode();

        // Uses the same null-to-empty mapping as ResultEqual, so byte parts that Equals treats as
        // equal also add equal values here.
        string pwdData = obj.PasswordData is null ? string.Empty : Convert.ToBase64String(obj.PasswordData);
        string password = obj.Password is null ? string.Empty : Convert.ToBase64String(obj.Password);
        string salt = obj.Salt is null ? string.Empty : Convert.ToBase64String(obj.Salt);

        hashCode.Add((int)obj.Algorithm);
        hashCode.Add(pwdData);
        hashCode.Add(password);
        hashCode.Add(salt);

        foreach (var setting in obj.AlgorithmSpecificSettings)
        {
            hashCode.Add(setting);
        }

        return hashCode.ToHashCode();
    }


    private static bool ResultEqual(PasswordHashResult? x, PasswordHashResult? y)
    {
        Assert.NotNull(x, nameof(x));
        Assert.NotNull(y, nameof(y));

        string xPwdData = x!.PasswordData is null ? string.Empty : Convert.ToBase64String(x.PasswordData);
        string xPassword = x.Password is null ? string.Empty : Convert.ToBase64String(x.Password);
        string xSalt = x.Salt is null ? string.Empty : Convert.ToBase64String(x.Salt);

        string yPwdData = y!.PasswordData is null ? string.Empty : Convert.ToBase64String(y.PasswordData);
        string yPassword = y.Password is null ? string.Empty : Convert.ToBase64String(y.Password);
        string ySalt = y.Salt is null ? string.Empty : Convert.ToBase64String(y.Salt);

        // Algorithm is compared first, so a mismatch there skips the string comparisons.
        return
            x.Algorithm == y.Algorithm &&
            string.Equals(xPwdData, yPwdData, StringComparison.Ordinal) &&
            string.Equals(xPassword, yPassword, StringComparison.Ordinal) &&
            string.Equals(xSalt, ySalt, StringComparison.Ordinal);
    }

    private static bool SettingsEqual(PasswordHashResult? x, PasswordHashResult? y)
    {
        Assert.NotNull(x, nameof(x));
        Assert.NotNull(y, nameof(y));

        Assert.NotNull(x!.AlgorithmSpecificSettings, $"{nameof(x)}.{nameof(x.AlgorithmSpecificSettings)}");
        Assert.NotNull(y!.AlgorithmSpecificSettings, $"{nameof(y)}.{nameof(y.AlgorithmSpecificSettings)}");

        // Lists of different length are unequal at once. Otherwise settings are compared by
        // position, so the same settings in another order make the results unequal.
        if (x.AlgorithmSpecificSettings.Count != y.AlgorithmSpecificSettings.Count)
        {
            return false;
        }

        for (int i = 0; i < x.AlgorithmSpecificSettings.Count; i++)
        {
            PasswordHashSetting xs = x.AlgorithmSpecificSettings[i];
            PasswordHashSetting ys = y.AlgorithmSpecificSettings[i];

            if (!PasswordHashSettingComparer.Equals(xs, ys))
            {
                return false;
            }
        }

        return true;
    }
}
