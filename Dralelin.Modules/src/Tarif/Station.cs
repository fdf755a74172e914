/*
 * Station master data with number, name, zone, address, GPS position, validity range and external
 * ids. Its validation attributes carry the input rules, and GetId and SetId use StationId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.RegularExpressions;
using Briraria;
using Briraria.Domain;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif;

public sealed class Station : DbEntity<int>
{
    public override int GetId()
    {
        return StationId;
    }

    public override void SetId(int id)
    {
        StationId = id;
    }
        
    public int StationId { get; set; }
    
    public int VersionId { get; set; }
        
    /// <summary>
    /// Nummer must lie between 1 and 2,000,000,000, so 0 and negative numbers are rejected.
    /// </summary>
    [LocalizedRequired]
    [LocalizedRange(1, 2000000000)]
    [Display(Name = "Station Nr.")]
    public int Nummer { get; set; }
        
    [LocalizedRequired]
    [LocalizedStringLength(30, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Name")]
    public string Bezeichnung { get; set; }
        
    [LocalizedRequired]
    [Display(Name = "Zone")]
    public int ZoneId { get; set; }
        
    [LocalizedStringLength(30, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Ort")]
    public string Ort { get; set; }
        
    [LocalizedStringLength(10)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "PLZ")]
    public string Plz { get; set; }
        
    [LocalizedStringLength(50)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Strasse")]
    public string Strasse { get; set; }

    [LocalizedStringLength(10)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Haus Nr.")]
    public string HausNr { get; set; }

    /// <summary>
    /// Accepts one or two digits, a dot and one to six digits, twice, joined by a comma.
    /// 12.345678,9.876543 passes; 123.4,5.6 fails, and so does any minus sign or any space after
    /// the comma.
    /// </summary>
    [Regex(@"^\d{1,2}\.\d{1,6},\d{1,2}\.\d{1,6}$", "Das Feld muss eine gültige GPS LAT,LON sein (z.B. 12.345678,9.876543).", RegexOptions.None)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "GPS")]
    public string Gps { get; set; }
    
    /// <summary>
    /// GueltigAb may not lie after GueltigBis, and each attribute names the other property.
    /// </summary>
    [LessThanOrEqualTo(nameof(GueltigBis))]
    [Display(Name = "Gültig von")]
    public DateTime? GueltigAb { get; set; }
    [GreaterThanOrEqualTo(nameof(GueltigAb))]
    [Display(Name = "Gültig bis")]
    public DateTime? GueltigBis { get; set; }
    
    /// <summary>
    /// Optional; when set, the value must lie between 0 and 999999999.
    /// </summary>
    [Display(Name = "Kooperationsraum Nr.")]
    [NullableIntRange(0, 999999999)]
    public int? KooperationsraumNummer { get; set; }
    
    [LocalizedStringLength(100)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "DHID")]
    public string DHID { get; set; }
    
    [LocalizedStringLength(100)]
    [NoLeadingTrailingWhitespace]
    [Display(Name = "Externe Referenznummer")]
    public string ExterneReferenzNummer { get; set; }
    
    /// <summary>
    /// Shows the id and the name joined by a spaced dash.
    /// </summary>
    public override string ToString()
    {
        return $"{StationId} - {Bezeichnung}";
    }
}
