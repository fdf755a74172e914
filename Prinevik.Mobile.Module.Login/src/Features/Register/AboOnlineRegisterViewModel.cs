/*
 * Backs a registration form with validated input fields, two consent checkboxes and a toggle that
 * switches between registering with first and last name and registering with a registration code.
 * The Register command has the passed RadDataForm validate first, then calls one of two service
 * overloads depending on the toggle, and on success shows a popup, clears the inputs and navigates
 * back. A server error saying the user already exists flips the toggle to code mode. Flipping the
 * toggle clears the name and code fields and swaps their visibility. The custom validators read
 * the toggle from the view model instance, so which fields are required follows the current mode.
 */
using System.ComponentModel.DataAnnotations;
using Dralelin.Communication;
using Dralelin.Modules.AccessControl.Web;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.Register;

public  partial class AboOnlineRegisterViewModel : ValidatorViewModelBase
{
    private readonly ILog Log = LogManager.GetLog(typeof(AboOnlineRegisterViewModel));
    /// <summary>
    /// Recomputed for the UI whenever either checkbox changes, through the NotifyPropertyChangedFor
    /// attributes on both fields; both must be ticked.
    /// </summary>
    public bool CanPurchase => IsAGBChecked && IsDatenschutzChecked;

    #region UI Properties
    /// <summary>
    /// The pattern needs a local part, an @, a domain and a final dot followed by at least two
    /// letters, so a value without a dotted ending fails.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [RegularExpression(@"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$", ErrorMessage = "Keine gültige Email Adresse")]
    [Required(ErrorMessage = "Eingabe erforderlich")]
    [Display(Name = "Email")]
    private string _email;

    /// <summary>
    /// Whether this is required depends on IsToggledRegistrierung, checked in ValidateVorname.
    /// </summary>
    [ObservableProperty]
    [Display(Name = "Vorname")]
    [CustomValidation(typeof(AboOnlineRegisterViewModel), nameof(ValidateVorname))]
    private string _vorname;
    [ObservableProperty]
    private bool _isVisibleVorname = true;

    [ObservableProperty]
    [Display(Name = "Nachname")]
    [CustomValidation(typeof(AboOnlineRegisterViewModel), nameof(ValidateNachname))]
    private string _nachname;
    [ObservableProperty]
    private bool _isVisibleNachname = true;

    [ObservableProperty]
    [Display(Name = "Registrierungscode")]
    [CustomValidation(typeof(AboOnlineRegisterViewModel), nameof(ValidateRegistrierungscode))]
    private string _registrierungscode;

    /// <summary>
    /// The three lookaheads demand a lowercase letter, an uppercase letter and a non-word
    /// character, and .{8,} demands at least eight characters; digits are not required, and an
    /// underscore does not count as a special character because \W excludes it. Example: "abcDEF!x"
    /// passes, "abcdefgh" fails.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [RegularExpression(@"^(?=.*[a-z])(?=.*[A-Z])(?=.*\W).{8,}$", ErrorMessage = "Passwort muss mind. 8 Zeichen, einen Kleinbuchstabe, einen Großbuchstaben und ein Sonderzeichen beinhalten.")]
    [Required(ErrorMessage = "Eingabe erforderlich")]
    [Display(Name = "Passwort")]
    private string _passwort;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessage = "Eingabe erforderlich")]
    [Display(Name = "Passwortwiederholung")]
    [CustomValidation(typeof(AboOnlineRegisterViewModel), nameof(ValidatePasswordMatch))]
    private string _passwortwiederholung;

    /// <summary>
    /// True selects registration by code; each change runs OnIsToggledRegistrierungChanged.
    /// </summary>
    [ObservableProperty]
    private bool _isToggledRegistrierung;

    [ObservableProperty]
    private bool _isVisibleRegistrierungscode;
    
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanPurchase))]
    private bool _isAGBChecked;

    [ObservableProperty] 
    [NotifyPropertyChangedFor(nameof(CanPurchase))]
    private bool _isDatenschutzChecked;
    #endregion
    
    private readonly IOnlineLoginService loginService;
    private IAlertService alertService;
    private readonly IAppConfig appConfig;

    public AboOnlineRegisterViewModel(IOnlineLoginService loginService, IAlertService alertService, IAppConfig appConfig)
    {
        this.loginService = loginService;
        this.alertService = alertService;
        this.appConfig = appConfig;
    }

    [RelayCommand]
    async Task Register(RadDataForm dataForm)
    {
        try
        {
            IsBusy = true;
            
            // Übernimmt die Validiereung (ValidationExceptions)
            dataForm.ValidateChanges();

            // Returning here still reaches the finally block, so IsBusy is reset.
            if (dataForm.HasValidationErrors)
                return;
            
            bool success = false;
            // The code variant sends no names, the other sends no code, matching what the
            // validators required for each mode.
            if (IsToggledRegistrierung)
            {
                success = await loginService.RegisterAboOnlineAccount(Email, Passwort, Registrierungscode);
            }
            else
            {
                success = await loginService.RegisterAboOnlineAccount(Email, Vorname, Nachname, Passwort);
            }

            // When the service returns false, no message is shown and the inputs stay as entered.
            if (success)
            {
                await alertService.DisplaySuccessPopup("Registrierung erfolgreich", "Ein Aktivierungslink wurde an die von dir angegebene E-Mail-Adresse gesendet.");
                // Inputs are cleared before leaving so a reopened form starts empty; ".."
                // navigates one level back in the Shell.
                ClearInputs();
                await Shell.Current.GoToAsync("..");
            }
        }
        catch (ServerException se)
        {
            var msg = await ServerExceptionService.HandleServerException(se);

            // Switching to code mode also clears the name fields through the change handler, so
            // the user is left to enter a registration code.
            if (se.ExceptionCode is WebKundeBenutzerException code && code == WebKundeBenutzerException.BenutzerSchonVorhanden)
            {
                IsToggledRegistrierung = true;
            }

            Log.Error(msg);
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Registrieren eines AboOnlineAccounts", e);
            await alertService.DisplayPopup("Ein Fehler ist aufgetreten", "Bitte versuchen Sie es später noch einmal oder kontaktieren Sie unseren Kundensupport.");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Resetting the toggle fires the change handler only if it was true; the consent checkboxes
    /// are not reset here.
    /// </summary>
    private void ClearInputs()
    {
        Email = string.Empty;
        Vorname = string.Empty;
        Nachname = string.Empty;
        Registrierungscode = string.Empty;
        Passwort = string.Empty;
        Passwortwiederholung = string.Empty;
        IsToggledRegistrierung = false;
    }

    /// <summary>
    /// The == comparison is ordinal and case-sensitive, so "Abc!defg" against "Abc!defG" yields the
    /// mismatch error.
    /// </summary>
    public static ValidationResult? ValidatePasswordMatch(string passwortwiederholung, ValidationContext context)
    {
        var instance = (AboOnlineRegisterViewModel)context.ObjectInstance;
        return instance.Passwort == passwortwiederholung
            ? ValidationResult.Success
            : new ValidationResult("Die Passwörter stimmen nicht überein.");
    }

    /// <summary>
    /// Required only in name mode; IsNullOrEmpty lets a whitespace-only value pass.
    /// </summary>
    public static ValidationResult? ValidateVorname(string vorname, ValidationContext context)
    {
        var instance = (AboOnlineRegisterViewModel)context.ObjectInstance;
        if (!instance.IsToggledRegistrierung && string.IsNullOrEmpty(vorname))
        {
            return new ValidationResult("Eingabe ist erforderlich.");
        }
        return ValidationResult.Success;
    }
    
    public static ValidationResult? ValidateNachname(string nachname, ValidationContext context)
    {
        var instance = (AboOnlineRegisterViewModel)context.ObjectInstance;
        if (!instance.IsToggledRegistrierung && string.IsNullOrEmpty(nachname))
        {
            return new ValidationResult("Eingabe ist erforderlich.");
        }
        return ValidationResult.Success;
    }
    
    /// <summary>
    /// The inverse of the name checks: the code is required only while the toggle is on.
    /// </summary>
    public static ValidationResult? ValidateRegistrierungscode(string registrierungscode, ValidationContext context)
    {
        var instance = (AboOnlineRegisterViewModel)context.ObjectInstance;
        if (instance.IsToggledRegistrierung && string.IsNullOrEmpty(registrierungscode))
        {
            return new ValidationResult("Registrierungscode ist erforderlich.");
        }
        return ValidationResult.Success;
    }

    /// <summary>
    /// Clearing all three fields keeps values entered in one mode from being sent after switching
    /// to the other.
    /// </summary>
    partial void OnIsToggledRegistrierungChanged(bool value)
    {
        Vorname = string.Empty;
        Nachname = string.Empty;
        Registrierungscode = string.Empty;
        IsVisibleRegistrierungscode = value;
        IsVisibleVorname = !value;
        IsVisibleNachname = !value;
    }

    [RelayCommand]
    private async Task OpenAGB()
    {
        await OpenUri("AgbUrl");
    }
    
    [RelayCommand]
    private async Task OpenDatenschutz()
    {
        await OpenUri("DatenschutzUrl");
    }

    /// <summary>
    /// The key is looked up in the app configuration; a missing value becomes an empty string,
    /// which makes the Uri constructor throw, so the error is logged and no browser opens.
    /// </summary>
    private async Task OpenUri(string key)
    {
        try
        {
            var uri = new Uri(appConfig.Get(key) ?? string.Empty);
            await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Öffnen der URL für den Schlüssel " + key, e);
        }
    }
}
