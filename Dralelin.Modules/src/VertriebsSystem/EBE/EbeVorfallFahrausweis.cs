using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// VorfallFahrausweisdaten.
/// </summary>
public sealed class EbeVorfallFahrausweis
{
    /// <summary>
    /// Gets or sets die Datenbank ID des Fahrausweises.
    /// </summary>
    [Display(Name = "ID")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets die MandantId.
    /// </summary>
    [Display(Name = "Mandant ID")]
    public int MandantId { get; set; }

    /// <summary>
    /// Gets or sets die Fahrausweisnummer.
    /// </summary>
    [Display(Name = "Fahrausweisnummer")]
    public string FahrausweisNummer { get; set; }

    /// <summary>
    /// Gets or sets der Produkttyp des Fahrausweises.
    /// </summary>
    [Display(Name = "Produkttyp")]
    public FahrausweisProduktTyp ProduktTyp { get; set; }

    /// <summary>
    /// Gets or sets die Einzugsart des Fahrausweises.
    /// </summary>
    [Display(Name = "Einzugsart")]
    public FahrausweisEinzugArt EingezogenArt { get; set; }

    /// <summary>
    /// Gets or sets eine Anmerkung zu Fahrausweis, wenn Fahrausweisart 'Andere' ist.
    /// </summary>
    public string Anmerkung { get; set; }

    /// <summary>
    /// Gets or sets die Ausgabe des Fahrausweises. Format: dd.mm.yyyy.
    /// </summary>
    [Display(Name = "Ausgabezeitpunkt")]
    public DateTime? AusgabeZeitpunkt { get; set; }

    /// <summary>
    /// Gets or sets die Kennung des ausgebenden Verkehrsunternehmens des Fahrausweises, falls es ein EVU-Fahrausweis ist.
    /// </summary>
    [Display(Name = "Verkehrsunternehmenkennung")]
    public string VerkehrsUnternehmenKennung { get; set; }

    /// <summary>
    /// Gets or sets das Kontrollergebnis des Fahrausweises.
    /// </summary>
    [Display(Name = "Kontrollergebnis")]
    public string KontrollErgebnisText { get; set; }

    /// <summary>
    /// Shows the check result text, which may be null.
    /// </summary>
    public override string ToString()
    {
        return KontrollErgebnisText;
    }
}
