/*
 * Company address record of a Mandant, linked by MandantId; every string starts empty instead of
 * null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// With keyAsPropertyName true, MessagePack writes each property under its name, so renaming a
/// property changes the wire format and older payloads lose that value.
/// </summary>
[MessagePackObject(true)]
public sealed class AtrMandantFirma : DbEntity
{
    public int MandantFirmaId { get; set; }

    public int MandantId { get; set; }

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
