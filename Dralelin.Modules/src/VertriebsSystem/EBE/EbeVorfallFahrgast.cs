using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// VorfallFahrgastdaten.
/// </summary>
public sealed class EbeVorfallFahrgast
{
    /// <summary>
    /// Gets or sets die Datenbank ID des Fahrgasts.
    /// </summary>
    [Display(Name = "ID")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets die MandantId.
    /// </summary>
    [Display(Name = "Mandant ID")]
    public int MandantId { get; set; }

    /// <summary>
    /// Gets or sets die Fahrgastposition.
    /// </summary>
    public FahrgastPosition Position { get; set; }

    /// <summary>
    /// Gets or sets die Art der Begründung.
    /// </summary>
    [Display(Name = "Begründung")]
    public FahrgastBegruendung Begruendung { get; set; }

    /// <summary>
    /// Gets or sets die Bemerkung der Begründung.
    /// </summary>
    [Display(Name = "Bemerkung")]
    public string BegruendungBemerkung { get; set; }

    /// <summary>
    /// Gets or sets das Fahrgastverhalten.
    /// </summary>
    public FahrgastVerhalten Verhalten { get; set; }

    /// <summary>
    /// With no reason set this still gives ": " followed by the remark, because string
    /// concatenation treats null as empty.
    /// </summary>
    public override string ToString()
    {
        return Begruendung?.Description + ": " + BegruendungBemerkung;
    }
}
