/*
 * Abstract base for master-data catalog entries. Each entry has a short string Id that is unique
 * within a MandantId, a display name, a sort value, Info/Aktiv flags and fifteen user flags. The
 * EntityFeature attribute on a class declares which of these optional columns the catalog uses,
 * and GetFeatures reads that attribute back by reflection. IdEquals matches an entity to a row of
 * the same type by Id and MandantId alone, ignoring every other field.
 */
using System.ComponentModel.DataAnnotations;

using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;

using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Basisklasse für Stammdaten-Katalog-Entitäten mit einfacher Id, einem Namen, einer Sortierung und ein paar universellen Flags.
/// </summary>
[EntityFeature(Sort = true, Aktiv = true)]
public abstract class BaseEntityTemplate : DbEntity, IHasOverviewIdComparable<BaseEntityTemplate>
{
    // ReSharper disable once UnusedMemberInSuper.Global
    public int MandantId { get; set; }

    /// <summary>
    /// The Id must be 1 to 4 characters with no surrounding whitespace. It is only unique together
    /// with MandantId.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(4, MinimumLength = 1)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "ID")]
    public virtual string Id { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Bezeichnung")]
    public virtual string Bezeichnung { get; set; }

    /// <summary>
    /// The sort value is required and must lie between 0 and 999999 inclusive.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Sortierung")]
    [LocalizedRange(0, 999999)]
    public int SortOrder { get; set; }

    public bool Info { get; set; }

    public bool Aktiv { get; set; }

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

    public override string ToString()
    {
        return $"{GetType().Name}; ID={this.Id}; MandantId={this.MandantId};";
    }

    public EntityFeatureAttribute GetFeatures()
    {
        // Because inherit is true, a subclass without its own EntityFeature attribute still finds
        // this class's Sort/Aktiv attribute. The attribute allows multiple instances, so several
        // may be present, and only the first one enumerated is returned.
        foreach (object t in GetType().GetCustomAttributes(inherit: true))
        {
            EntityFeatureAttribute entityFeatureAttribute = t as EntityFeatureAttribute;
            if (entityFeatureAttribute != null)
            {
                return entityFeatureAttribute;
            }
        }

        // This is reached only when no attribute exists anywhere in the hierarchy, and it yields a
        // result with every feature set to false.
        return new EntityFeatureAttribute();
    }

    public bool IdEquals(BaseEntityTemplate overview)
    {
        // The string == comparison is ordinal and accepts a null Id on either side. The overview
        // itself must be non-null.
        return this.Id == overview.Id && this.MandantId == overview.MandantId;
    }

    /// <summary>
    /// This defaults to "Id" and is virtual so that a subclass can report a different key column
    /// name.
    /// </summary>
    public virtual string ColumnIdName { get; } = nameof(Id);
}
