/*
 * Drives the account registration screen, which offers two modes: registration by first and last
 * name, or by registration code. The IsToggledRegistrierung flag selects the mode, and its change
 * hook switches which input fields are visible. The Register command checks that the two passwords
 * match and that the fields for the current mode are filled, then calls the login service. Each
 * outcome is reported in a popup on the current Shell page. After a successful registration the
 * inputs are cleared and the app navigates to the login route.
 */
using System.ComponentModel.DataAnnotations;
using Dralelin.Communication;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Login.Features.Register;

public partial class RegisterViewModel : ValidatorViewModelBase
{
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Display( Name = "Email" )]
    [RegularExpression( @"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$", ErrorMessage = "Keine gültige Email Adresse" )]
    [Required( ErrorMessage = "Eingabe erforderlich" )]
    private string email;

    /// <summary>
    /// The name and code fields carry no validation attributes, so Register checks them by hand,
    /// depending on the mode.
    /// </summary>
    [ObservableProperty]
    [Display( Name = "Vorname" )]
    private string vorname;

    [ObservableProperty]
    [Display( Name = "Nachname" )]
    private string nachname;

    [ObservableProperty]
    [Display( Name = "Registrierungscode" )]
    private string registrierungscode;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Display( Name = "Passwort" )]
    [Required( ErrorMessage = "Eingabe erforderlich" )]
    private string passwort;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Display( Name = "Passwortwiederholung" )]
    [Required( ErrorMessage = "Eingabe erforderlich" )]
    private string passwortwiederholung;

    /// <summary>
    /// When true, code registration is selected and the name fields are hidden.
    /// </summary>
    [ObservableProperty]
    private bool isToggledRegistrierung;

    [ObservableProperty]
    private bool isVisibleRegistrierungscode;

    [ObservableProperty]
    private bool isVisibleVorname = true;

    [ObservableProperty]
    private bool isVisibleNachname = true;

    /// <summary>
    /// Flipped by TogglePassword, so the password entry can switch between masked and plain text.
    /// </summary>
    [ObservableProperty]
    private bool passwordIsHidden = true;

    [ObservableProperty]
    private bool passwordConfirmationIsHidden = true;

    private readonly ILog Log = LogManager.GetLog(typeof(RegisterViewModel));
    private readonly IOnlineLoginService loginService;

    public RegisterViewModel(IOnlineLoginService loginService)
    {
        Assert.NotNull( loginService, "loginService" );

        this.loginService = loginService;
    }

    [RelayCommand]
    private void TogglePassword()
    {
        this.PasswordIsHidden = !this.PasswordIsHidden;
    }

    [RelayCommand]
    private void TogglePasswordConfirmation()
    {
        this.PasswordConfirmationIsHidden = !this.PasswordConfirmationIsHidden;
    }

    [RelayCommand]
    private async Task Register()
    {
        this.IsBusy = true;

        // This check runs before the per-mode field check. Only the repetition is cleared, so the
        // user keeps the first password and retypes just the second.
        if (this.Passwort != this.Passwortwiederholung)
        {
            var popup = new PopupView(new PopupViewModel()
            {
                PopupTitel = "Passwortwiederholung",
                Message = "Passwortwiederholung muss Passwort entsprechen",
            });

            this.Passwortwiederholung = string.Empty;
            await Shell.Current.CurrentPage.ShowPopupAsync( popup );
            this.IsBusy = false;
        }
        else
        {
            // The flag stays false when fields are missing or an exception is caught, so the
            // success branch below is skipped in those cases.
            var accountRegistered = false;
            try
            {
                // In name mode both names are required; in code mode only the code is required.
                // Email and password are covered by the attribute validation, not here.
                if ((!this.IsToggledRegistrierung && (this.Vorname.IsNullOrEmpty() || this.Nachname.IsNullOrEmpty()))
                    || (this.IsToggledRegistrierung && this.Registrierungscode.IsNullOrEmpty()))
                {
                    var popup = new PopupView(new PopupViewModel()
                    {
                        PopupTitel = "Fehlende Eingabe",
                        Message = "Alle Felder müssen befüllt sein",
                    });
                    await Shell.Current.CurrentPage.ShowPopupAsync( popup );
                }
                else if (!this.IsToggledRegistrierung)
                {
                    accountRegistered = await this.loginService.RegisterAboOnlineAccount( this.Email, this.Vorname, this.Nachname, this.Passwort );
                }
                else
                {
                    // This overload takes the password before the registration code, unlike the
                    // name overload, which takes the names first.
                    accountRegistered = await this.loginService.RegisterAboOnlineAccount( this.Email, this.Passwort, this.Registrierungscode );
                }
            }
            catch (Exception ex)
            {
                // A ServiceErrorException wrapped as the inner exception has its message shown to
                // the user as is, without logging. Any other failure is logged and shown with a
                // generic retry message.
                if (ex.InnerException is ServiceErrorException)
                {
                    var popup = new PopupView(new PopupViewModel()
                    {
                        PopupTitel = "Daten bereinigen",
                        Message = ex.InnerException.Message,
                    });
                    await Shell.Current.CurrentPage.ShowPopupAsync( popup );
                }
                else
                {
                    var popup = new PopupView(new PopupViewModel()
                    {
                        PopupTitel = "Fehler",
                        Message = "Bitte versuchen Sie es später noch einmal.",
                    });
                    this.Log.Error( ex, ex.Message );
                    await Shell.Current.CurrentPage.ShowPopupAsync( popup );
                }
            }
            finally
            {
                // IsBusy is cleared before the success popup is awaited, so the screen is no
                // longer busy while that popup is open.
                this.IsBusy = false;
            }

            if (accountRegistered)
            {
                var popupView = new PopupView( new PopupViewModel
                {
                    PopupTitel = "Registrierung erfolgreich",
                    Message = "Prüfen Sie Ihren Email-Eingang",
                } );
                await Shell.Current.CurrentPage.ShowPopupAsync( popupView );
                // Resetting IsToggledRegistrierung to false also fires the change hook, which
                // restores the name-mode field visibility for the next visit.
                this.ClearInputs();
                await Shell.Current.GoToAsync( "///login" );
            }
        }
    }

    [RelayCommand]
    private async Task BackToLogin()
    {
        this.ClearInputs();
        await Shell.Current.GoToAsync( "///login" );
    }

    private void ClearInputs()
    {
        this.Email = string.Empty;
        this.Vorname = string.Empty;
        this.Nachname = string.Empty;
        this.Registrierungscode = string.Empty;
        this.Passwort = string.Empty;
        this.Passwortwiederholung = string.Empty;
        this.IsToggledRegistrierung = false;
    }

    /// <summary>
    /// Generated hook that runs when IsToggledRegistrierung changes. It makes the code field
    /// visible and the name fields hidden, or the reverse.
    /// </summary>
    partial void OnIsToggledRegistrierungChanged( bool value )
    {
        this.IsVisibleRegistrierungscode = value;
        this.IsVisibleVorname = !value;
        this.IsVisibleNachname = !value;
    }
}
