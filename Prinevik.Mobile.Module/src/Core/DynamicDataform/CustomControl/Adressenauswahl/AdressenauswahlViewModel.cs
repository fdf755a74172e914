/*
 * Drives a cascading address picker: country, then town, postal code, street, house number and
 * suffix. Each Selected* change handler clears every level below through the Reset chain and
 * reloads the next level's option list from the address repository. A street may be picked before
 * a postal code: the postal codes are then narrowed to that street, and a single match is selected
 * automatically, with isStrasseChangedAutomatically telling the postal code handler to keep the
 * street. SetValues replays saved names level by level and relies on each handler filling the next
 * list synchronously. The suffix and TopTuer are combined into Adresszusatz.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;
using Prinevik.Mobile.Module.Services;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl;

public partial class AdressenauswahlViewModel : ValidatorViewModelBase
{
    /// <summary>
    /// Every change handler catches and logs here, so a repository exception does not escape from a
    /// bound property setter.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLog(typeof(AdressenauswahlViewModel));

    /// <summary>
    /// Read by IsValidationRequiered; while true, an empty level with the CustomValidation
    /// attribute fails validation.
    /// </summary>
    public bool IsRequired { get; set; } = true;

    [ObservableProperty]
    [Display(Name = "Land")]
    [CustomValidation(typeof(AdressenauswahlViewModel), nameof(IsValidationRequiered))]
    [IsVisible(nameof(IsControlVisible))]
    public partial Land? SelectedLand { get; set; }
    /// <summary>
    /// Only a country with Land_Id "AT" loads towns. For any other country, or null, the levels are
    /// only cleared, so the town list stays null and the lower lists stay empty.
    /// </summary>
    partial void OnSelectedLandChanged(Land? value)
    {
        try
        {
            ResetAddressDetails();

            if (value?.Land_Id == "AT")
            {
                // Setting SelectedOrt below runs OnSelectedOrtChanged, so choosing Austria also
                // loads the postal codes and streets for the default town when it is found.
                VerfuegbareOrte = new ObservableCollection<Ort>(adressenauswahlRepository?.GetOrte() ?? new List<Ort>());

                // mach Wien zum default
                SelectedOrt = VerfuegbareOrte?.FirstOrDefault(x => x.Bezeichnung == "Wien");
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Orte", ex);
        }
    }

    [ObservableProperty]
    [Display(Name = "Ort")]
    [CustomValidation(typeof(AdressenauswahlViewModel), nameof(IsValidationRequiered))]
    [IsVisible(nameof(IsControlVisible))]
    public partial Ort? SelectedOrt { get; set; }
    /// <summary>
    /// Loads the postal codes and every street of the town (GetStrassen without a postal code), so
    /// the user can pick either one first.
    /// </summary>
    partial void OnSelectedOrtChanged(Ort? value)
    {
        try
        {
            ResetPostleitzahlAndBelow();

            if (value != null)
            {
                VerfuegbarePostleitzahlen = new ObservableCollection<Postleitzahl>(adressenauswahlRepository?.GetPostleitzahlen(value) ?? new List<Postleitzahl>());
                VerfuegbareStrassen = GetStrassen(value);
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Postleitzahlen", ex);
        }
    }

    [ObservableProperty]
    [Display(Name = "Postleitzahl")]
    [CustomValidation(typeof(AdressenauswahlViewModel), nameof(IsValidationRequiered))]
    [IsVisible(nameof(IsControlVisible))]
    public partial Postleitzahl? SelectedPostleitzahl { get; set; }
    /// <summary>
    /// Normally a new postal code clears the street and reloads the street list. When the street
    /// handler auto-selected this postal code, the flag is true and the street is kept.
    /// </summary>
    partial void OnSelectedPostleitzahlChanged(Postleitzahl? value)
    {
        try
        {
            // Damit die Straßen neu befüllt wurden, falls wir aus OnSelectedStrasseChanged gekommen sind
            if (!this.isStrasseChangedAutomatically)
            {
                this.SelectedStrasse = null;
                this.VerfuegbareStrassen = null;
            }

            // Runs even on the automatic path, so house numbers, suffix, TopTuer, Nummer and
            // Adresszusatz are always cleared before reloading.
            ResetHausnummerAndBelow();

            if (SelectedOrt != null)
            {
                // A null postal code or an empty Bezeichnung reloads all streets of the town;
                // otherwise only the streets of that postal code are loaded.
                VerfuegbareStrassen = GetStrassen(SelectedOrt, value);

                // Only on the automatic path are house numbers loaded here, for the kept street
                // and the auto-selected postal code.
                if (this.isStrasseChangedAutomatically && value != null && SelectedStrasse != null)
                {
                    VerfuegbareHausnummern = new ObservableCollection<Hausnummer>(adressenauswahlRepository?.GetHausnummern(SelectedOrt, value, SelectedStrasse) ?? new List<Hausnummer>());
                }
            }

            // Cleared after every run, so a later manual postal code change clears the street
            // again.
            this.isStrasseChangedAutomatically = false;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Strassen", ex);
        }
    }

    [ObservableProperty]
    [Display(Name = "Strasse")]
    [CustomValidation(typeof(AdressenauswahlViewModel), nameof(IsValidationRequiered))]
    [IsVisible(nameof(IsControlVisible))]
    public partial Strasse? SelectedStrasse { get; set; }
    partial void OnSelectedStrasseChanged(Strasse? value)
    {
        try
        {
            ResetHausnummerAndBelow();

            if (SelectedOrt == null)
            {
                return;
            }

            // Deselecting the street restores the full postal code list of the town, so the user
            // can choose freely again.
            if (value == null)
            {
                VerfuegbarePostleitzahlen = new ObservableCollection<Postleitzahl>(adressenauswahlRepository?.GetPostleitzahlen(SelectedOrt) ?? new List<Postleitzahl>());
                return;
            }

            // Street chosen before the postal code: the postal code list is narrowed to this
            // street. For example, if the repository returns exactly one postal code, it is
            // selected at once.
            if (SelectedPostleitzahl == null)
            {
                VerfuegbarePostleitzahlen = new ObservableCollection<Postleitzahl>(
                    adressenauswahlRepository?.GetPostleitzahlenFromStrasse(SelectedOrt, value) ?? new List<Postleitzahl>());

                // Must be set before assigning SelectedPostleitzahl, otherwise
                // OnSelectedPostleitzahlChanged would null the street just chosen. If the count is
                // not 1, the flag stays true until a postal code is picked.
                this.isStrasseChangedAutomatically = true;

                if (VerfuegbarePostleitzahlen.Count == 1)
                {
                    SelectedPostleitzahl = VerfuegbarePostleitzahlen[0];
                }
            }

            // Reached with a postal code chosen earlier or just auto-selected; it loads the house
            // numbers for the full town, postal code and street combination.
            if (SelectedPostleitzahl != null)
            {
                VerfuegbareHausnummern = new ObservableCollection<Hausnummer>(adressenauswahlRepository?.GetHausnummern(SelectedOrt, SelectedPostleitzahl, value) ?? new List<Hausnummer>());

                this.isStrasseChangedAutomatically = false;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Hausnummern", ex);
        }
    }

    [ObservableProperty]
    [Display(Name = "Hausnummer")]
    [CustomValidation(typeof(AdressenauswahlViewModel), nameof(IsValidationRequiered))]
    [IsVisible(nameof(IsControlVisible))]
    public partial Hausnummer? SelectedHausnummer { get; set; }
    /// <summary>
    /// ResetHausnummerZusatzAndBelow clears Nummer first, and then Nummer takes the chosen house
    /// number's text. Suffixes load only when town, postal code and street are all set.
    /// </summary>
    partial void OnSelectedHausnummerChanged(Hausnummer? value)
    {
        try
        {
            ResetHausnummerZusatzAndBelow();

            if (value != null)
            {
                Nummer = value.Bezeichnung;

                if (SelectedOrt != null && SelectedPostleitzahl != null && SelectedStrasse != null)
                {
                    VerfuegbareHausnummerZusaetze = new ObservableCollection<HausnummerZusatz>(adressenauswahlRepository?.GetHausnummerZusaetze(SelectedOrt, SelectedPostleitzahl, SelectedStrasse, value) ?? new List<HausnummerZusatz>());
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Hausnummerzusätze", ex);
        }
    }

    [ObservableProperty]
    [Display(Name = "Zusatz")]
    [IsVisible(nameof(IsControlVisible))]
    public partial HausnummerZusatz? SelectedHausnummerZusatz { get; set; }
    /// <summary>
    /// Adresszusatz is recomputed from both the suffix and TopTuer whenever either one changes.
    /// </summary>
    partial void OnSelectedHausnummerZusatzChanged(HausnummerZusatz? value)
    {
        Adresszusatz = GenerateAdresszusatz();
    }

    [ObservableProperty]
    [Display(Name = "Top/Tür")]
    [IsVisible(nameof(IsControlVisible))]
    public partial string? TopTuer { get; set; }
    partial void OnTopTuerChanged(string? value)
    {
        Adresszusatz = GenerateAdresszusatz();
    }

    /// <summary>
    /// Mirrors the selected house number's Bezeichnung and is cleared with the lower levels.
    /// </summary>
    [ObservableProperty]
    [Display(Name = "Nr.")]
    [IsVisible(nameof(IsControlVisible))]
    public partial string? Nummer { get; set; }

    [ObservableProperty]
    [Display(Name = "Adresszusatz")]
    [IsVisible(nameof(IsControlVisible))]
    public partial string? Adresszusatz { get; set; }

    /// <summary>
    /// The option lists behind the pickers. Null means the level has not been loaded, as after a
    /// reset.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<Land>? VerfuegbareLaender { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Ort>? VerfuegbareOrte { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Postleitzahl>? VerfuegbarePostleitzahlen { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Strasse>? VerfuegbareStrassen { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Hausnummer>? VerfuegbareHausnummern { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<HausnummerZusatz>? VerfuegbareHausnummerZusaetze { get; set; }

    /// <summary>
    /// Referenced by every IsVisible attribute above and set through the IsVisible method.
    /// </summary>
    [ObservableProperty]
    public partial bool IsControlVisible { get; set; }

    private readonly IStammdatenRepository stammdatenRepository;
    private readonly IAdressenauswahlRepository adressenauswahlRepository;
    /// <summary>
    /// Set by OnSelectedStrasseChanged just before it auto-selects a postal code. It is read and
    /// cleared by OnSelectedPostleitzahlChanged.
    /// </summary>
    private bool isStrasseChangedAutomatically;

    /// <summary>
    /// Both repositories are resolved from the service provider of the first window's page handler.
    /// If any link in that chain is null, a repository stays null, and every ?. call on it falls
    /// back to an empty list.
    /// </summary>
    public AdressenauswahlViewModel()
    {
        this.adressenauswahlRepository = Application.Current?.Windows[0]?.Page?.Handler?.MauiContext?.Services.GetService<IAdressenauswahlRepository>();
        this.stammdatenRepository = Application.Current?.Windows[0]?.Page?.Handler?.MauiContext?.Services.GetService<IStammdatenRepository>();
    }

    /// <summary>
    /// Countries are fetched off the UI thread. The bound collection is assigned on the main
    /// thread, and a null result becomes an empty list.
    /// </summary>
    public override async Task Init()
    {
        IList<Land> laender = await Task.Run(() => GetLaender(this.stammdatenRepository) ?? new List<Land>());

        await MainThread.InvokeOnMainThreadAsync(() => VerfuegbareLaender = new ObservableCollection<Land>(laender));
    }

    public void IsVisible(bool isVisible)
    {
        this.IsControlVisible = isVisible;
    }

    /// <summary>
    /// Runs synchronously. Each Selected* assignment triggers its handler, which fills the next
    /// Verfuegbare* list before the next lookup by Bezeichnung. A name that is not in the list
    /// becomes a new object carrying only that name. An empty name stops at that level.
    /// </summary>
    public void SetValues(string land, string ort, string postleitzahl, string strasse, string hausnummer, string hausnummerZusatz)
    {
        try
        {
            this.VerfuegbareLaender = new ObservableCollection<Land>(GetLaender(this.stammdatenRepository));
            SelectedLand = this.VerfuegbareLaender?.FirstOrDefault(x => x.Bezeichnung == land);

            // There is no fallback for an unknown country: without a selected country no town list
            // exists, so the method stops.
            if (this.SelectedLand == null)
            {
                return;
            }

            // For a non-"AT" country VerfuegbareOrte is null, so the lookup yields null, and a
            // non-empty town name becomes a new Ort.
            SelectedOrt = this.VerfuegbareOrte?.FirstOrDefault(x => x.Bezeichnung == ort);
            if (this.SelectedOrt == null)
            {
                if (ort.IsNullOrEmpty())
                {
                    return;
                }

                this.SelectedOrt = new Ort
                {
                    Bezeichnung = ort
                };
            }

            SelectedPostleitzahl = this.VerfuegbarePostleitzahlen?.FirstOrDefault(x => x.Bezeichnung == postleitzahl);
            if (this.SelectedPostleitzahl == null)
            {
                if (postleitzahl.IsNullOrEmpty())
                {
                    return;
                }

                this.SelectedPostleitzahl = new Postleitzahl
                {
                    Bezeichnung = postleitzahl
                };
            }

            SelectedStrasse = this.VerfuegbareStrassen?.FirstOrDefault(x => x.Bezeichnung == strasse);
            if (this.SelectedStrasse == null)
            {
                if (strasse.IsNullOrEmpty())
                {
                    return;
                }

                this.SelectedStrasse = new Strasse
                {
                    Bezeichnung = strasse
                };
            }

            SelectedHausnummer = this.VerfuegbareHausnummern?.FirstOrDefault(x => x.Bezeichnung == hausnummer);
            if (this.SelectedHausnummer == null)
            {
                if (hausnummer.IsNullOrEmpty())
                {
                    return;
                }

                this.SelectedHausnummer = new Hausnummer
                {
                    Bezeichnung = hausnummer
                };
            }

            // Last level, so no early return is needed. A non-empty unknown suffix still becomes a
            // new entry and feeds GenerateAdresszusatz.
            this.SelectedHausnummerZusatz = this.VerfuegbareHausnummerZusaetze?.FirstOrDefault(x => x.Bezeichnung == hausnummerZusatz);
            if (this.SelectedHausnummerZusatz == null && !hausnummerZusatz.IsNullOrEmpty())
            {
                this.SelectedHausnummerZusatz = new HausnummerZusatz
                {
                    Bezeichnung = hausnummerZusatz
                };
            }

        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Setzen der Werte", ex);
        }
    }

    /// <summary>
    /// Selects Austria only if the country list is already loaded. Its handler then loads the towns
    /// and defaults to Wien.
    /// </summary>
    public void SetDefaultValues()
    {
        SelectedLand = this.VerfuegbareLaender?.FirstOrDefault(x => x.Land_Id == "AT");
    }

    /// <summary>
    /// Returns null when the repository is missing or throws; callers substitute an empty list or
    /// fail into their own catch.
    /// </summary>
    public virtual IList<Land> GetLaender(IStammdatenRepository? stammdatenRepository)
    {
        try
        {
            return stammdatenRepository?.GetLaender();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Länder", ex);
        }

        return null;
    }


    /// <summary>
    /// Without a suffix only TopTuer is used: TopTuer "5" gives "/5", and an empty TopTuer gives an
    /// empty string. With a suffix, leading and trailing slashes are trimmed. Example: suffix "12
    /// A", house number "12" and TopTuer "3" give "A", then "A/3".
    /// </summary>
    private string GenerateAdresszusatz()
    {
        if (this.SelectedHausnummerZusatz == null || this.SelectedHausnummerZusatz.Bezeichnung == null)
        {
            return !string.IsNullOrEmpty(this.TopTuer) ? $"/{this.TopTuer}" : string.Empty;
        }

        var adresszusatz = CleanAdresszusatz(this.SelectedHausnummerZusatz.Bezeichnung);

        if (!string.IsNullOrEmpty(this.TopTuer))
        {
            adresszusatz += $"/{this.TopTuer}";
        }

        return adresszusatz.Trim('/');
    }

    /// <summary>
    /// Removes the first ordinal occurrence of the house number text, turns each suffix marker into
    /// "/" and removes spaces around slashes. Example: "12 Stg 2" with house number "12" and
    /// suffix1 "Stg" becomes "Stg 2", then "/ 2", then "/2". With TopTuer "7", GenerateAdresszusatz
    /// then returns "2/7".
    /// </summary>
    private string CleanAdresszusatz(string adresszusatz)
    {
        if (this.SelectedHausnummer != null)
        {
            var index = adresszusatz.IndexOf(this.SelectedHausnummer.Bezeichnung, StringComparison.Ordinal);
            if (index >= 0)
            {
                adresszusatz = adresszusatz.Remove(index, this.SelectedHausnummer.Bezeichnung.Length).Trim();
            }
        }

        if (!string.IsNullOrEmpty(this.SelectedHausnummerZusatz?.HausnummerSuffix1))
        {
            adresszusatz = adresszusatz.Replace(this.SelectedHausnummerZusatz.HausnummerSuffix1, "/").Trim();
        }

        if (!string.IsNullOrEmpty(this.SelectedHausnummerZusatz?.HausnummerSuffix2))
        {
            adresszusatz = adresszusatz.Replace(this.SelectedHausnummerZusatz.HausnummerSuffix2, "/").Trim();
        }

        return Regex.Replace(adresszusatz, @"\s*/\s*", "/").Trim();
    }


    /// <summary>
    /// Public entry point to clear town and everything below. Each null assignment also runs that
    /// property's handler when the value actually changes.
    /// </summary>
    public void ResetAddressDetails()
    {
        SelectedOrt = null;
        VerfuegbareOrte = null;

        ResetPostleitzahlAndBelow();
    }

    private void ResetPostleitzahlAndBelow()
    {
        SelectedPostleitzahl = null;
        VerfuegbarePostleitzahlen = null;

        ResetStrasseAndBelow();
    }

    private void ResetStrasseAndBelow()
    {
        SelectedStrasse = null;
        VerfuegbareStrassen = null;

        ResetHausnummerAndBelow();
    }

    private void ResetHausnummerAndBelow()
    {
        SelectedHausnummer = null;
        VerfuegbareHausnummern = null;

        ResetHausnummerZusatzAndBelow();
    }

    /// <summary>
    /// Setting TopTuer to empty runs OnTopTuerChanged and recomputes Adresszusatz. Adresszusatz is
    /// therefore cleared explicitly afterwards so it ends empty.
    /// </summary>
    private void ResetHausnummerZusatzAndBelow()
    {
        SelectedHausnummerZusatz = null;
        TopTuer = string.Empty;
        Nummer = string.Empty;
        Adresszusatz = string.Empty;

        VerfuegbareHausnummerZusaetze = null;
    }

    /// <summary>
    /// Returns an error only for a null value on a view model with IsRequired true. A null return
    /// counts as success for DataAnnotations validation.
    /// </summary>
    public static ValidationResult IsValidationRequiered(object value, ValidationContext context)
    {
        if (value == null && context?.ObjectInstance != null && context.ObjectInstance is AdressenauswahlViewModel source)
        {
            if (source.IsRequired)
            {
                return new ValidationResult("Eingabe erforderlich");
            }
        }

        return null;
    }

    /// <summary>
    /// A postal code with an empty Bezeichnung counts as none, so all streets of the town are
    /// returned.
    /// </summary>
    public ObservableCollection<Strasse>? GetStrassen(Ort ort, Postleitzahl? postleitzahl = null)
    {
        if (!string.IsNullOrEmpty(postleitzahl?.Bezeichnung))
        {
            return new ObservableCollection<Strasse>(this.adressenauswahlRepository?.GetStrassen(ort, postleitzahl) ?? new List<Strasse>());
        }

        return new ObservableCollection<Strasse>(this.adressenauswahlRepository?.GetAllStrassen(ort) ?? new List<Strasse>());
    }
}
