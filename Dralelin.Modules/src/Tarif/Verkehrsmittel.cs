using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// Marked as a network data item of the tariff cache.
/// </summary>
[TarifCacheItem(TarifCacheItemTyp.Netzdaten)]
public sealed class Verkehrsmittel : DbEntity<int>
{
    public override int GetId()
    {
        return VerkehrsmittelId;
    }

    public override void SetId(int id)
    {
        VerkehrsmittelId = id;
    }
        
    public int VerkehrsmittelId { get; set; }
    
    public int VersionId { get; set; }

    /// <summary>
    /// Erforderliche Mindestlaenge der Bezeichnung Kurz ist 1 Zeichen. Der Wert muss verschieden vom Code sein. Die maximale Laenge ist 20.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(20, MinimumLength = 1)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Kurzname")]
    public string BezeichnungKurz { get; set; }
        
    /// <summary>
    /// Erforderliche Mindestlaenge der Bezeichnung Lang ist 2 Zeichen. Der Wert muss verschieden vom Code sein. Die maximale Laenge ist 50.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Langname")]
    public string BezeichnungLang { get; set; }

    public override string ToString()
    {
        return $"{VerkehrsmittelId} - {BezeichnungLang}";
    }
}
