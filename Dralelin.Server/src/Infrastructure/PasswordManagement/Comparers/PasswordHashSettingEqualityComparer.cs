using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.PasswordManagement.Comparers;

/// <inheritdoc />
public sealed class PasswordHashSettingEqualityComparer : IEqualityComparer<PasswordHashSetting>
{
    /// <inheritdoc />
    public bool Equals(PasswordHashSetting? x, PasswordHashSetting? y)
    {
        // Both settings are required to be non-null.
        Assert.NotNull(x, nameof(x));
        Assert.NotNull(y, nameof(y));

        // Key and Value are compared case-sensitively; settings that differ only in
        // ShouldCompareForRehash are unequal.
        return
            string.Equals(x!.Key, y!.Key, StringComparison.Ordinal) &&
            string.Equals(x.Value, y.Value, StringComparison.Ordinal) &&
            x.ShouldCompareForRehash == y.ShouldCompareForRehash;
    }

    /// <inheritdoc />
    /// <remarks>
    ///     Use at your own risk.
    ///     Depending on how the Collision is implemented, Equals and GetHashCode can lead to two
    ///     different results!<br/>
    /// </remarks>
    public int GetHashCode(PasswordHashSetting obj)
    {
        Assert.NotNull(obj, nameof(obj));

        return obj.GetHashCode();
    }
}
