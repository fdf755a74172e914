/*
 * Immutable snapshots of password manager settings and their entries, copied from the mutable
 * PasswordManagerSettings and PasswordHashSetting. PasswordManagerSettings.FromReadOnlySettings
 * turns them back into mutable copies.
 */
using Briraria.Diagnostics;
using System.Collections.Generic;

namespace Dralelin.Infrastructure.PasswordManagement;

public sealed class ReadOnlyPasswordManagerSettings
{
    public required PasswordHasherType Algorithm { get; init; }
    public required IReadOnlyList<ReadOnlyPasswordHashSetting> AlgorithmSpecificSettings { get; init; }


    /// <summary>
    /// With the constructor private, FromPasswordManagerSettings is the way to get an instance from
    /// outside the class.
    /// </summary>
    private ReadOnlyPasswordManagerSettings()
    {
    }

    public static ReadOnlyPasswordManagerSettings FromPasswordManagerSettings(PasswordManagerSettings settings)
    {
        Assert.NotNull(settings);
        Assert.InEnumDefined(settings.Algorithm);
        Assert.NotNull(settings.AlgorithmSpecificSettings);

        // Each entry is copied into a new read-only object, so later edits to the source settings
        // do not show in the snapshot.
        return new ReadOnlyPasswordManagerSettings
        {
            Algorithm = settings.Algorithm,
            AlgorithmSpecificSettings = settings.AlgorithmSpecificSettings.ConvertAll(s => ReadOnlyPasswordHashSetting.FromPasswordHashSetting(s))
        };
    }
}

public sealed class ReadOnlyPasswordHashSetting
{
    public required string Key { get; init; }
    public required string Value { get; init; }
    public required bool ShouldCompareForRehash { get; init; }

    /// <summary>
    /// Requires a non-null key and value; the rehash flag is copied as is.
    /// </summary>
    public static ReadOnlyPasswordHashSetting FromPasswordHashSetting(PasswordHashSetting setting)
    {
        Assert.NotNull(setting);
        Assert.NotNull(setting.Key);
        Assert.NotNull(setting.Value);

        return new ReadOnlyPasswordHashSetting
        {
            Key = setting.Key,
            Value = setting.Value,
            ShouldCompareForRehash = setting.ShouldCompareForRehash
        };
    }
}
