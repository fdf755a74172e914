/*
 * Models one subscription contract for display and derives visibility flags, name and address
 * parts, validity texts and payment needs from its plain properties. StatusText and StatusColor
 * are not computed on read; the GueltigAb and KuendigungsDatum setters write them, so the final
 * status depends on the order in which those two are assigned. A cancellation date that is set
 * before GueltigAb keeps the cancelled status.
 */
namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag.Models;

using Dralelin.Modules.VertriebsSystem;
using Briraria;
using Briraria.Diagnostics;
using Mobile;
using Mobile.Models;
using Module.Abo.Models;
using Services;
using Mobile.Services.Payment.Domain;

public sealed class AboVertragAnzeige
{
    public AboTicket? AboTicket { get; set; }
    public bool HasAboTicket => this.AboTicket is not null;

    public required string ProduktBezeichnung { get; set; }
    public int ProduktId { get; set; }
    public string AboProduktBezeichnung => ProduktBezeichnung + " Abo";

    public int VertragId { get; set; }
    public int MandantId { get; set; }
    public int BuchungskreisId { get; set; }

    public VertragsTyp VertragsTyp { get; set; }

    public int KundenNummer { get; set; }
    public string? Vorname { get; set; }
    public string? Nachname { get; set; }

    /// <summary>
    /// If both name parts are empty, FirmenName is returned, which may be null; otherwise the parts
    /// are joined with a space, so a missing Vorname with Nachname "Meier" yields " Meier".
    /// </summary>
    public string VollerName => Vorname.IsNullOrEmpty() && Nachname.IsNullOrEmpty()
        ? FirmenName
        : Vorname + " " + Nachname;

    public string? FirmenName { get; set; }
    public DateTime? GeburtsDatum { get; set; }

    public decimal? PreisInEuro { get; set; }
    public bool IsPreisVisible => PreisInEuro.HasValue;

    /// <summary>
    /// Compares with today's date at midnight, so a start earlier today still reads "Gültig ab: "
    /// and only earlier days read "Gültig seit: ".
    /// </summary>
    public string GueltigkeitText => GueltigAb < DateTime.Today ? "Gültig seit: " : "Gültig ab: ";

    private DateTime gueltigAb;

    public DateTime GueltigAb
    {
        get => gueltigAb;
        set
        {
            // Runs before the field is stored and only reads KuendigungsDatum, so the status
            // reflects the new value.
            OnGueltigAbChanged(value);
            gueltigAb = value;
        }
    }

    /// <summary>
    /// Drops the time of day and keeps only the calendar date.
    /// </summary>
    public DateOnly GueltigAbDateOnly => new(GueltigAb.Year, GueltigAb.Month, GueltigAb.Day);

    private DateTime? kuendigungsDatum;

    public DateTime? KuendigungsDatum
    {
        get => kuendigungsDatum;
        set
        {
            // A later null assignment leaves the earlier "gekündigt" status unchanged.
            OnKuendigungsDatumChanged(value);
            kuendigungsDatum = value;
        }
    }

    public string StatusText { get; set; }
    public Color StatusColor { get; set; }

    public string? Strasse { get; set; }
    public string? HausNummer { get; set; }
    public string? HausNummerZusatz { get; set; }
    public string? Postleitzahl { get; set; }
    public string? Ort { get; set; }

    public bool IsKuendigungsDatumVisible => KuendigungsDatum.HasValue;
    public bool IsKuendigungButtonVisible => !KuendigungsDatum.HasValue;

    public bool IsVornameVisible => !Vorname.IsNullOrEmpty();
    public bool IsNachnameVisible => !Nachname.IsNullOrEmpty();
    public bool IsFirmennameVisible => !FirmenName.IsNullOrEmpty();

    public bool IsHausnummerZusatzVisible => !HausNummerZusatz.IsNullOrEmpty();

    /// <summary>
    /// Together with the next two flags, exactly one is true: cancelled, started, or starting in
    /// the future.
    /// </summary>
    public bool IsGueltig => GueltigAb <= DateTime.Now && KuendigungsDatum == null;
    public bool IstZukuenftigGueltig => GueltigAb > DateTime.Now && KuendigungsDatum == null;
    public bool IsGekuendigt => KuendigungsDatum != null;

    /// <summary>
    /// Formats as "zum dd.MM.yyyy gekündigt"; without a date the result has two spaces between the
    /// words.
    /// </summary>
    public string KuendigungsText => "zum " +
                                     (KuendigungsDatum.HasValue
                                          ? KuendigungsDatum.Value.ToString("dd.MM.yyyy")
                                          : string.Empty) +
                                     " gekündigt";

    #region Payment

    public Payment? Payment { get; set; }

    public bool HasSelectedPayment => Payment != null;
    public bool NeedSelectedPayment => RestPreisInCent > 0;
    /// <summary>
    /// True only when no payment is chosen and something is still owed, e.g. Payment null with
    /// RestPreisInCent 1, but not with 0.
    /// </summary>
    public bool NeedToDefinePayment => !HasSelectedPayment && NeedSelectedPayment;
    public string? ZahlungsmittelGruppe { get; set; }
    public int RestPreisInCent { get; set; }

    #endregion

    private void OnKuendigungsDatumChanged(DateTime? value)
    {
        if (value.HasValue)
        {
            StatusText = "gekündigt";
            StatusColor = Color.FromArgb("#ff0000");
        }
    }

    private void OnGueltigAbChanged(DateTime value)
    {
        // A cancelled contract keeps its red status; otherwise a start at or before now means
        // active (green), and a later start means not active (orange).
        if (!KuendigungsDatum.HasValue)
        {
            StatusText = value <= DateTime.Now ? "aktiv" : "nicht aktiv";
            StatusColor = value <= DateTime.Now ? Color.FromArgb("#00cd00") : Color.FromArgb("#ee9a00");
        }
    }

}
