using System.ComponentModel.DataAnnotations;

using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Eine Rabattstufe
/// </summary>
[MessagePackObject]
public sealed class RabattStufe
{
    /// <summary>
    /// Prozentualer rabattierungswert einer Rabattstfe
    /// </summary>
    [Key(0)]
    [Display(
        Name = "Prozent",
        Description = @"Rabattwert in Prozent"
    )]
    public decimal WertInProzent { get; set; }

    /// <summary>
    /// Für welches Produket ist der Rabattwert anzuwenden
    /// </summary>
    [Key(1)]
    [Display(
        Name = "Name",
        Description = @"Produktname"
    )]
    public string ProduktGruppenBezeichnung { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
        // WertInProzent is printed as stored, with the percent sign added after it. For example,
        // 12.5 for "Basis" gives "Basis: 12.5%" when the current culture uses a decimal point.
        return $"{ProduktGruppenBezeichnung}: {WertInProzent}%";
    }
}
