/*
 * Describes one app package file, keyed by PackageName: its version, file checksum and size, icon,
 * dependencies and sort position. Equals compares every listed field plus the inherited RV bytes
 * by content. DeepClone copies them, along with DbOperation, into fresh arrays. GetHashCode covers
 * the same fields, but counts Dependencies only by their number. CreateFileName builds the file
 * name from the package, the version code and the extension.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Xml.Serialization;
using Dralelin;
using Dralelin.Infrastructure.Database;
using Briraria;
using Briraria.Collections;
using Briraria.Domain.Annotations;


namespace Dralelin.Modules.AppVerwaltung;

public sealed class AppMetadata : DbEntity, IEquatable<AppMetadata>, ICloner<AppMetadata>
{
    public const int MaximumAppDependencyCount = 10;

    [Key]
    [XmlElement]
    [LocalizedStringLength(40)]
    public string PackageName { get; set; }

    [XmlElement]
    [LocalizedStringLength(40)]
    public string DisplayName { get; set; }

    [XmlElement]
    public AppType Type { get; set; }

    [XmlAttribute]
    public bool Active { get; set; } = true;

    [XmlAttribute]
    public bool ReadOnly { get; set; }

    [XmlElement]
    [LocalizedStringLength(80)]
    public string? Description { get; set; }

    [XmlElement]
    [LocalizedStringLength(100)]
    public string FileName { get; set; }

    [XmlElement]
    [LocalizedStringLength(34)]
    public string FileMd5 { get; set; }

    [XmlElement]
    public long FileSizeInBytes { get; set; }

    [XmlElement]
    [LocalizedStringLength(10)]
    public string VersionCode { get; set; }

    [XmlElement]
    [LocalizedStringLength(100)]
    public string? VersionName { get; set; }

    [XmlElement]
    public string? Icon { get; set; }

    [XmlElement]
    public string? IconFileExtension { get; set; }

    [XmlArray("Dependencies")]
    [XmlArrayItem("Dependency", typeof(AppDependency))]
    public AppDependency[] Dependencies { get; set; } = Array.Empty<AppDependency>();

    [XmlElement]
    public int SortOrder { get; set; }

    [XmlElement]
    public DateTime ChangeDate { get; set; }

    /// <summary>
    /// Joins the parts as package-version.extension, so ("com.a", "7", "bin") gives "com.a-7.bin".
    /// The dot is inserted here, so the extension is passed without one.
    /// </summary>
    public static string CreateFileName(
        string packageName,
        string  versionCode,
        string  extension)
        => $"{packageName}-{versionCode}.{extension}";

    public override bool Equals(object? obj) => Equals(obj as AppMetadata);

    /// <summary>
    /// Checks the fields in turn and stops at the first mismatch. Dependencies are matched in order
    /// through AppDependency.Equals, so the same items in a different order are unequal. RV is
    /// compared byte by byte, and DbOperation is not compared at all.
    /// </summary>
    public bool Equals(AppMetadata? other)
    {
        if (other == null) return false;

        return Active == other.Active
               && ChangeDate == other.ChangeDate
               && Dependencies.SequenceEqual(other.Dependencies)
               && string.Equals(Description,       other.Description,       StringComparison.Ordinal)
               && string.Equals(DisplayName,       other.DisplayName,       StringComparison.Ordinal)
               && string.Equals(FileMd5,           other.FileMd5,           StringComparison.Ordinal)
               && string.Equals(FileName,          other.FileName,          StringComparison.Ordinal)
               && FileSizeInBytes == other.FileSizeInBytes
               && string.Equals(Icon,              other.Icon,              StringComparison.Ordinal)
               && string.Equals(IconFileExtension, other.IconFileExtension, StringComparison.Ordinal)
               && string.Equals(PackageName,       other.PackageName,       StringComparison.Ordinal)
               && ReadOnly == other.ReadOnly
               && RV.SequenceEqual(other.RV)
               && SortOrder == other.SortOrder
               && Type == other.Type
               && string.Equals(VersionCode, other.VersionCode, StringComparison.Ordinal)
               && string.Equals(VersionName, other.VersionName, StringComparison.Ordinal);
    }

    /// <summary>
    /// Strings are shared because they are immutable. RV gets a new array, and Dependencies get a
    /// new array built from DeepCloneSequence, so writing into the clone's arrays leaves the
    /// source's arrays unchanged.
    /// </summary>
    public AppMetadata DeepClone()
        => new AppMetadata
        {
            Active             = Active,
            ChangeDate         = ChangeDate,
            DbOperation        = DbOperation,
            Dependencies       = Dependencies.DeepCloneSequence().ToArray(),
            Description        = Description,
            DisplayName        = DisplayName,
            FileMd5            = FileMd5,
            FileName           = FileName,
            FileSizeInBytes    = FileSizeInBytes,
            Icon               = Icon,
            IconFileExtension  = IconFileExtension,
            PackageName        = PackageName,
            ReadOnly           = ReadOnly,
            RV                 = (byte[])RV.Clone(),
            SortOrder          = SortOrder,
            Type               = Type,
            VersionCode        = VersionCode,
            VersionName        = VersionName
        };

    /// <summary>
    /// A null VersionName prints as empty, so "Scanner" with no version gives "Scanner ()".
    /// </summary>
    public override string ToString() => $"{DisplayName} ({VersionName})";

    /// <summary>
    /// Uses only fields that equality compares and hashes the arrays by content, so equal
    /// objects hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = new HashCode();

        // RV is added byte by byte so that equal contents hash alike. System.HashCode is seeded
        // per process, so these values must not be stored or compared across runs.
        foreach (var b in RV) hash.Add(b);
        hash.Add(PackageName);
        hash.Add(DisplayName);
        hash.Add(Type);
        hash.Add(Active);
        hash.Add(ReadOnly);
        hash.Add(Description);
        hash.Add(FileName);
        hash.Add(FileMd5);
        hash.Add(FileSizeInBytes);
        hash.Add(VersionCode);
        hash.Add(VersionName);
        hash.Add(Icon);
        hash.Add(IconFileExtension);
        // Only the number of dependencies enters the hash. Equal sequences always have equal
        // length, so this stays consistent with Equals.
        hash.Add(Dependencies.Length);
        hash.Add(SortOrder);
        hash.Add(ChangeDate);

        return hash.ToHashCode();
    }
}
