/*
 * Represents a major.minor.patch version with an optional build suffix, written as text like
 * "1.2.3+build". The ordering operators, the equality operator, Equals and GetHashCode all look
 * only at the three numbers, so two versions that differ only in Build compare equal. BuildEqual
 * also compares Build, using ordinal string equality. ToString produces text that
 * TryParseVersionString reads back into the same numbers and build.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Briraria;

public readonly struct SemanticVersion {
    public int Major { get; }
    public int Minor { get; }
    public int Patch { get; }
    public string? Build { get; }

    public SemanticVersion(int major, int minor, int patch) {
        Major = major;
        Minor = minor;
        Patch = patch;
        Build = Assembly.GetCallingAssembly().GetName().Version?.ToString();
    }

    public SemanticVersion(int major, int minor, int patch, string? build) {
        Major = major;
        Minor = minor;
        Patch = patch;
        Build = build;
    }

    public static bool TryParseVersionString(string versionString, [NotNullWhen(true)] out SemanticVersion? version) {
        // Input that IsNullOrEmpty rejects reports failure with a null version instead of reaching
        // Split.
        if (versionString.IsNullOrEmpty()) {
            version = null;
            return false;
        }

        // A limit of 2 splits only on the first "+", so later "+" signs stay in the build:
        // "1.2.3+a+b" gives numbers "1.2.3" and build "a+b".
        var strings = versionString.Split("+", 2);
        var numbers = strings[0];

        string? build = null;
        if (strings.Length == 2) {
            build = strings[1];
        }

        if (numbers.Split(".") is [var mj, var mr, var p] &&
            int.TryParse(mj, out var major) &&
            int.TryParse(mr, out var minor) &&
            int.TryParse(p, out var patch)) {
            version = new SemanticVersion(major, minor, patch, build);
            return true;
        }

        version = null;
        return false;
    }

    public bool VersionEqual(SemanticVersion other) {
        return Major == other.Major && Minor == other.Minor && Patch == other.Patch;
    }

    public bool BuildEqual(SemanticVersion other) {
        return VersionEqual(other) && Build == other.Build;
    }

    public static bool operator >(SemanticVersion a, SemanticVersion b) {
        // The comparison is lexicographic: Major decides first, then Minor, then Patch, and Build
        // is ignored. For 2.0.0 > 1.9.9 the Major clause is true. For 1.2.3 > 1.2.1 only the Patch
        // clause is true.
        return a.Major > b.Major || (a.Major == b.Major && a.Minor > b.Minor) ||
               (a.Major == b.Major && a.Minor == b.Minor && a.Patch > b.Patch);
    }

    public static bool operator >=(SemanticVersion a, SemanticVersion b) {
        // Combining the strict test with VersionEqual means versions that differ only in Build
        // satisfy both >= and <=.
        return a > b || a.VersionEqual(b);
    }

    public static bool operator <(SemanticVersion a, SemanticVersion b) {
        return a.Major < b.Major || (a.Major == b.Major && a.Minor < b.Minor) ||
               (a.Major == b.Major && a.Minor == b.Minor && a.Patch < b.Patch);
    }

    public static bool operator <=(SemanticVersion a, SemanticVersion b) {
        return a < b || a.VersionEqual(b);
    }

    [Obsolete(
        "Prefer VersionEqual or BuildEqual over the equality operator for clarity."
    )]
    public static bool operator ==(SemanticVersion a, SemanticVersion b) {
#pragma warning disable CS0618 // Type or member is obsolete
        // Equality uses VersionEqual, which matches GetHashCode hashing only the three numbers.
        return a.VersionEqual(b);
#pragma warning restore CS0618 // Type or member is obsolete
    }

    [Obsolete(
        "Prefer VersionEqual or BuildEqual over the equality operator for clarity."
    )]
    public static bool operator !=(SemanticVersion a, SemanticVersion b) {
#pragma warning disable CS0618 // Type or member is obsolete
        return !(a == b);
#pragma warning restore CS0618 // Type or member is obsolete
    }

    public override string ToString() {
        var version = $"{Major}.{Minor}.{Patch}";
        if (Build != null) {
            return version + "+" + Build;
        }

        return version;
    }

    [Obsolete("Prefer VersionEqual or BuildEqual over the equality operator for clarity.")]
    public override bool Equals(object? obj) {
        if (obj is SemanticVersion version) {
#pragma warning disable CS0618 // Type or member is obsolete
            return VersionEqual(version);
#pragma warning restore CS0618 // Type or member is obsolete
        }

        return false;
    }

    /// <summary>
    /// Only Major, Minor and Patch are hashed, so values that Equals treats as equal share a hash
    /// even when their Build differs.
    /// </summary>
    public override int GetHashCode() {
        return HashCode.Combine(Major, Minor, Patch);
    }
}
