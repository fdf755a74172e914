using System.ComponentModel.DataAnnotations;
using Briraria.Domain.Annotations;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Vorfallfahrausweistyp.
/// </summary>
[MessagePackObject]
public sealed class FahrausweisProduktTyp : StringCodeLongTextEntity
{
    /// <summary>
    /// Gets or sets die externe Referenznummer.
    /// Optional.
    /// </summary>
    [Key(200)]
    [LocalizedStringLength(100)]
    [Display(Name = "Externe Referenznummer")]
    public string ExterneReferenzNummer { get; set; }
}
