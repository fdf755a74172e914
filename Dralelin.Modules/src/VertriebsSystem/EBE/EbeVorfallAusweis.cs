using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// VorfallAusweisdaten.
/// </summary>
public sealed class EbeVorfallAusweis
{
    /// <summary>
    /// Gets or sets die Datenbank ID des Ausweises.
    /// </summary>
    [Display(Name = "ID")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets die MandantId.
    /// </summary>
    [Display(Name = "Mandant ID")]
    public int MandantId { get; set; }

    /// <summary>
    /// Gets or sets die Ausweisart.
    /// </summary>
    [Display(Name = "Ausweisart")]
    public AusweisArt AusweisArt { get; set; }

    /// <summary>
    /// Gets or sets der Ausgabezeitpunkt des Ausweises. Format: dd.mm.yyyy.
    /// </summary>
    [Display(Name = "Ausgabezeitpunkt")]
    public DateTime? AusweisAusgabeZeitpunkt { get; set; }

    /// <summary>
    /// Gets or sets die Ausweisnummer.
    /// </summary>
    [Display(Name = "Ausweisnummer")]
    public string AusweisNummer { get; set; }

    /// <summary>
    /// Gets or sets der Name des Ausweisausstellers, wird eine ANsprechbar benötigt.
    /// </summary>
    [Display(Name = "Ausweisaussteller")]
    public string AusweisAusstellerName { get; set; }

    /// <summary>
    /// Gets or sets eine Bemerkung zum Ausweis.
    /// </summary>
    [Display(Name = "Bemerkung zum Ausweis")]
    public string AusweisBemerkung { get; set; }

    /// <summary>
    /// Null when no identity-document type is set.
    /// </summary>
    public override string ToString()
    {
        return AusweisArt?.ToString();
    }
}
