using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// Tariff line; validation attributes apply to whatever validates the object and are not checked in
/// this class.
/// </summary>
public sealed class Linie : DbEntity<int>
{
    public override int GetId()
    {
        return LinieId;
    }

    public override void SetId(int id)
    {
        LinieId = id;
    }

    public int LinieId { get; set; }
    
    public int VersionId { get; set; }
    
    /// <summary>
    /// Erforderliche Mindestlaenge der Bezeichnung Kurz ist 2 Zeichen. Der Wert muss verschieden vom Code sein. Die maximale Laenge ist 10.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(10, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Kurzname")]
    public string BezeichnungKurz { get; set; }
        
    /// <summary>
    /// Erforderliche Mindestlaenge der Bezeichnung Lang ist 2 Zeichen. Der Wert muss verschieden vom Code sein. Die maximale Laenge ist 50.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Name")]
    public string BezeichnungLang { get; set; }
        
    /// <summary>
    /// Required has no effect on a non-nullable int, so 0 passes that check.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Verkehrsmittel")]
    public int VerkehrsmittelId { get; set; }
    
    /// <summary>
    /// Has no validation; negative or zero lengths are not rejected here.
    /// </summary>
    public decimal StreckeKm { get; set; }
        
    [LocalizedStringLength(100)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Netz Bezeichnung")]
    public string NetzBezeichnung { get; set; }
        
    [LocalizedStringLength(100)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Bezeichnungs Text")]
    public string TextBezeichnung { get; set; }

    /// <summary>
    /// Both bounds are optional; only when both are set must GueltigAb be on or before GueltigBis.
    /// </summary>
    [LessThanOrEqualTo(nameof(GueltigBis))]
    [Display(Name = "Gültig von")]
    public DateTime? GueltigAb { get; set; }
    [GreaterThanOrEqualTo(nameof(GueltigAb))]
    [Display(Name = "Gültig bis")]
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// Example: "12 - Stadtbahn Nord".
    /// </summary>
    public override string ToString()
    {
        return $"{LinieId} - {BezeichnungLang}";
    }
}
