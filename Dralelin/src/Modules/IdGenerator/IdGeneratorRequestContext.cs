/*
 * Holds the parameters of an ID generator request as settable properties; Buchungskreis, Datum and
 * IdInNummerkreis are nullable, so a value left unset stays null rather than zero or a default
 * date.
 */
using System;
using Dralelin.Communication;

namespace Dralelin.Modules.IdGenerator;

public sealed class IdGeneratorRequestContext
{
    public DralelinModule Module { get; set; }
    
    public string ObjektName { get; set; }
    
    public string ZahlenraumGruppe { get; set; }
    
    public string Art { get; set; }
    
    public int? Buchungskreis { get; set; }
    
    public string Bereich { get; set; }
    
    public string AlternativerBereich { get; set; }

    public DateTime? Datum { get; set; }
    
    public long? IdInNummerkreis { get; set; }
}
