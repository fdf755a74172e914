/*
 * Flat row combining a Mandant's MandantId and Bezeichnung with the company address fields of
 * AtrMandantFirma, without that type's MandantFirmaId. All strings default to empty, so readers
 * need no null check unless a null is assigned.
 */
using Dralelin.Modules.DralelinStamm;

namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrMandantOverview : DbEntity
{
    public int MandantId { get; set; }

    public string Bezeichnung { get; set; } = string.Empty;

    public string FirmenName { get; set; } = string.Empty;

    public string FirmenStrasse { get; set; } = string.Empty;

    public string FirmenHausNr { get; set; } = string.Empty;

    public string FirmenHausNrZusatz { get; set; } = string.Empty;

    public string FirmenPostfachNr { get; set; } = string.Empty;

    public string FirmenPLZ { get; set; } = string.Empty;

    public string FirmenOrt { get; set; } = string.Empty;

    public string FirmenLandId { get; set; } = string.Empty;

    public string FirmenUStIdNr { get; set; } = string.Empty;
}
