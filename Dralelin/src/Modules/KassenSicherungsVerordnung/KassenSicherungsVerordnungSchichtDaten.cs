/*
 * Shift data combining the firm's address and tax identifiers with the register's location, device
 * details, software version and base currency code. Every property except KassaSoftwareMarke is a
 * settable string.
 */
namespace Dralelin.Modules.KassenSicherungsVerordnung;

public class KassenSicherungsVerordnungSchichtDaten
{
    public string SchichtId { get; set; }

    public string FirmenName { get; set; }

    public string FirmenStrasse { get; set; }

    public string FirmenPlz { get; set; }

    public string FirmenOrt { get; set; }

    public string FirmenLand { get; set; }

    public string FirmenSteuerNummer { get; set; }

    public string FirmenUmsatzsteuerId { get; set; }

    public string KassaPlz { get; set; }

    public string KassaOrt { get; set; }

    public string KassaLand { get; set; }

    public string KassaUmsatzsteuerId { get; set; }

    public string KassaMarke { get; set; }

    public string KassaModell { get; set; }

    public string KassaSerienNummer { get; set; }

    public string KassaUuid { get; set; }

    /// <summary>
    /// Has no setter, so it cannot be assigned, and every read returns the same fixed text.
    /// </summary>
    public string KassaSoftwareMarke => "Zendaria und Lanmetor";

    public string KassaSoftwareVersion { get; set; }

    public string KassaBasisWaehrungsCode { get; set; }
}
