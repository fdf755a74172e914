/*
 * Names a package that an app relies on, optionally narrowed to one activity, with both names
 * written as XML attributes. Equals and GetHashCode compare both names ordinally, so case matters
 * and two null ActivityName values match.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using Briraria;
using Briraria.Collections;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.AppVerwaltung;

public sealed class AppDependency : IEquatable<AppDependency>, ICloner<AppDependency>
{
    [LocalizedRequired]
    [LocalizedStringLength(200)]
    [XmlAttribute]
    [Display(Name = "Package Name")]
    public string PackageName { get; set; } = null!;

    [LocalizedStringLength(200)]
    [XmlAttribute]
    [Display(Name = "Activity Name")]
    public string? ActivityName { get; set; }

    public override bool Equals(object? obj) => Equals(obj as AppDependency);

    public bool Equals(AppDependency? other) 
        => other is not null
           && string.Equals(PackageName, other.PackageName, StringComparison.Ordinal)
           && string.Equals(ActivityName, other.ActivityName, StringComparison.Ordinal);

    public AppDependency DeepClone()
        => new AppDependency
        {
            PackageName  = PackageName,
            ActivityName = ActivityName
        };

    public override int GetHashCode()
        => HashCode.Combine(PackageName, ActivityName);

    /// <summary>
    /// Appends the activity in parentheses only when it is present: "com.a" with "Main" gives
    /// "com.a (Main)", and with a null or empty activity it gives "com.a".
    /// </summary>
    public override string ToString()
        => PackageName + (string.IsNullOrEmpty(ActivityName) ? string.Empty : $" ({ActivityName})");
}
