using System.ComponentModel.DataAnnotations;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Polizeirevier.
/// </summary>
public sealed class EbePolizeiRevier : StringCodeLongTextEntity
{
    /// <summary>
    /// Gets or sets die externe Referenznummer.
    /// Optional.
    /// </summary>
    [LocalizedStringLength(100)]
    [Display(Name = "Externe Referenznummer")]
    public string ExterneReferenzNummer { get; set; }
}
