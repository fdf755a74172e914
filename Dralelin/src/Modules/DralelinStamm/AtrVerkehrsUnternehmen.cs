/*
 * Template entity whose only own member is the overridden Id, annotated as required with 1 to 10
 * characters.
 */
using Dralelin.Modules.DralelinStamm;
using Briraria.Domain.Annotations;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.DralelinStamm;

[EntityFeature(Sort = true, Aktiv = true, UserFlag1 = true)]
public sealed class AtrVerkehrsUnternehmen : BaseEntityTemplate
{
     [LocalizedRequired]
     [LocalizedStringLength(10,MinimumLength = 1)]
     [Display(Name = "ID")]
    public override string Id { get; set; }
}
