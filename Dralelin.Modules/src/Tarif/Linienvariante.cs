using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// Line variant; its day types come as LinvarTgarts and the choice list as TagesartSelections.
/// </summary>
public sealed class Linienvariante : DbEntity<int>
{
    public override int GetId()
    {
        return LinienvarianteId;
    }

    public override void SetId(int id)
    {
        LinienvarianteId = id;
    }
        
    public int LinienvarianteId { get; set; }
        
    public int VersionId { get; set; }
        
    /// <summary>
    /// Erforderliche Mindestlaenge der Bezeichnung Kurz ist 2 Zeichen. Der Wert muss verschieden vom Code sein. Die maximale Laenge ist 20.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(20, MinimumLength = 2)]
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
    /// Both bounds optional; if both are set, GueltigAb must not follow GueltigBis.
    /// </summary>
    [LessThanOrEqualTo(nameof(GueltigBis))]
    [Display(Name = "Gültig von")]
    public DateTime? GueltigAb { get; set; }
    [GreaterThanOrEqualTo(nameof(GueltigAb))]
    [Display(Name = "Gültig bis")]
    public DateTime? GueltigBis { get; set; }
    
    /// <summary>
    /// Collections are not created here and may be null.
    /// </summary>
    public ObservableCollection<LinvarTgart> LinvarTgarts { get; set; }
    
    public ObservableCollection<TagesartSelection> TagesartSelections { get; set; }

    public override string ToString()
    {
        return $"{LinienvarianteId} - {BezeichnungLang}";
    }
}
