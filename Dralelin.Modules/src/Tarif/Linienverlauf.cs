/*
 * One station position on a route, with direction, sequence number and validity range. The
 * attributes require a station, keep LaufNr within 1 to 999 and keep GueltigAb from lying after
 * GueltigBis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif;

public sealed class Linienverlauf : DbEntity<int>
{
    public override int GetId()
    {
        return LinienverlaufId;
    }

    public override void SetId(int id)
    {
        LinienverlaufId = id;
    }
        
    public int LinienverlaufId { get; set; }
    
    public int VersionId { get; set; }

    //Linie und Linienvariante sind obsolet
    public int LinieId { get; set; }

    [LocalizedRequired]
    [Display(Name = "Station")]
    public int StationId { get; set; }
        
    public int LinienvarianteId { get; set; }
    
    public int Richtung { get; set; }
    
    /// <summary>
    /// Position 0 or 1000 fails this range check.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Pos")]
    [LocalizedRange(1, 999)]
    public int LaufNr { get; set; }
    
    /// <summary>
    /// GueltigAb and GueltigBis each name the other in their attributes, so the range is checked
    /// from both sides.
    /// </summary>
    [LessThanOrEqualTo(nameof(GueltigBis))]
    [Display(Name = "Gültig von")]
    public DateTime? GueltigAb { get; set; }
    [GreaterThanOrEqualTo(nameof(GueltigAb))]
    [Display(Name = "Gültig bis")]
    public DateTime? GueltigBis { get; set; }

    public int StationNr { get; set; }

    public string StationBez { get; set; }

    [LocalizedStringLength(100)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Externe Referenznummer")]
    public string ExterneReferenzNummer { get; set; }

    public List<StationSelection> StationSelections { get; set; }

    /// <summary>
    /// Shows only the id, not the station or the position.
    /// </summary>
    public override string ToString()
    {
        return $"{LinienverlaufId}";
    }
}
