/*
 * Describes one Kassa of a client: its status, environment, terminal data, location and address,
 * plus optional KassenKreis and Sortierung values with their ids and selection lists. IdEquals
 * identifies a record by KassaId together with MandantId. SeenTarifKassaSortierungSelection adds
 * no members to CodeLongTextEntity<int> and serves as the element type of the Sortierung selection
 * list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain.Annotations;
using Dralelin.Infrastructure;


#nullable enable

namespace Dralelin.Modules.DralelinStamm.SeenTarif;

public class SeenTarifKassa : DbEntity, IHasOverviewIdComparable<SeenTarifKassa>
{
    /// <summary>
    /// The default value of 0 lies outside the declared range of 1 to 2,000,000,000, and the same
    /// holds for KassaId.
    /// </summary>
    [LocalizedRequired]
    [LocalizedRange(1, 2_000_000_000)]
    [Display(Name = "")] 
    public int MandantId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(255)]
    [Display(Name = "Status")]
    public string Status { get; set; } = null!;

    [LocalizedRequired]
    [LocalizedStringLength(255)]
    [Display(Name = "Umgebung")]
    public string Umgebung { get; set; } = null!;

    [LocalizedRequired]
    [LocalizedRange(1, 2_000_000_000)]
    [Display(Name = "Kassanummer")]
    public int KassaId { get; set; }

    [LocalizedStringLength(255)]
    [Display(Name = "Kassaname")]
    public string? KassenName { get; set; }

    [LocalizedStringLength(255)]
    [Display(Name = "Computername")]
    public string? ComputerName { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(255)]
    [Display(Name = "Terminalart")]
    public string TerminalArt { get; set; } = null!;

    [LocalizedStringLength(255)]
    [Display(Name = "Terminal ID")]
    public string? KartenterminalIdentifier { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(255)]
    [Display(Name = "Standort")]
    public string Standort { get; set; } = null!;

    /// <summary>
    /// KassenKreis and Sortierung each appear three times: as text, as a nullable id and as a
    /// selection list. This class does not keep the three in step.
    /// </summary>
    public string? KassenKreis { get; set; }

    public string? Sortierung { get; set; }

    public int? KassenKreisId { get; set; }

    public int? SortierungId { get; set; }

    [LocalizedStringLength(40)]
    [Display(Name = "Terminal IP")]
    public string? TerminalIp { get; set; }

    public List<SeenTarifKassenKreisSelection>? SeenTarifKassenKreisSelections { get; set; }

    public List<SeenTarifKassaSortierungSelection>? SeenTarifKassaSortierungSelections { get; set; }

    public List<AtrLandSelection>? AtrLandSelections { get; set; }

    [LocalizedStringLength(60)]
    public string? Strasse { get; set; }

    [LocalizedRange(0, 999_999_999)]
    public string? Plz { get; set; }

    [LocalizedStringLength(62)]
    public string? Ort { get; set; }

    [LocalizedStringLength(3)]
    public string? Land { get; set; }

    public bool IstKassenSicherungsVerordnungRegistriert { get; set; }

    /// <summary>
    /// Both parts must match, so KassaId 5 of client 1 and KassaId 5 of client 2 are different
    /// records. All other fields are ignored.
    /// </summary>
    public bool IdEquals(SeenTarifKassa overview)
        => (KassaId == overview.KassaId) && (MandantId == overview.MandantId);
}


public sealed class SeenTarifKassaSortierungSelection
    : CodeLongTextEntity<int>
{ }
