/*
 * Declares which optional BaseEntityTemplate columns a catalog type uses: Sort, Aktiv, Info and
 * fifteen user flags. Every unset property is false.
 */
using System;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Inherited lets subclasses pick up a base-class attribute, and AllowMultiple permits several
/// instances. BaseEntityTemplate.GetFeatures returns only the first one it finds.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public sealed class EntityFeatureAttribute : Attribute
{
    public bool Sort { get; set; }

    public bool Aktiv { get; set; }

    public bool Info { get; set; }

    public bool UserFlag1 { get; set; }

    public bool UserFlag2 { get; set; }

    public bool UserFlag3 { get; set; }

    public bool UserFlag4 { get; set; }

    public bool UserFlag5 { get; set; }

    public bool UserFlag6 { get; set; }

    public bool UserFlag7 { get; set; }

    public bool UserFlag8 { get; set; }

    public bool UserFlag9 { get; set; }

    public bool UserFlag10 { get; set; }

    public bool UserFlag11 { get; set; }

    public bool UserFlag12 { get; set; }

    public bool UserFlag13 { get; set; }

    public bool UserFlag14 { get; set; }

    public bool UserFlag15 { get; set; }
}
