/*
 * Handles registration by email: the Register command sends the address to the online login
 * service and reports the outcome in popups built from PopupView and PopupViewModel on the current
 * Shell page. A successful registration clears the input and returns to the absolute login route,
 * as the back command also does. IsBusy is set when Register starts and cleared on every path.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.Module.Services;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Login.Features.Register
{
    public partial class AccountRegisterViewModel : ValidatorViewModelBase
    {
        private readonly ILog Log = LogManager.GetLog(typeof(AccountRegisterViewModel));

        [ObservableProperty, NotifyDataErrorInfo]
        [Required(ErrorMessage = $"Eingabe erforderlich")]
        [RegularExpression(@"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$", ErrorMessage = "Keine gültige Email Adresse")]
        [Display(Name = $"Email")]
        string email;

        readonly IOnlineLoginService loginService;

        public AccountRegisterViewModel(IOnlineLoginService loginService)
        {
            Assert.NotNull(loginService);

            this.loginService = loginService;
        }

        [RelayCommand]
        async Task Register()
        {
            IsBusy = true;

            // Only a null or empty address is rejected before the service call; IsBusy is reset
            // here because the finally block below covers only the other branch.
            if (Email.IsNullOrEmpty())
            {
                await ShowErrorPopupAsync("Ungültige Email", "Geben Sie eine gültige Email ein.");
                IsBusy = false;
            }
            else
            {
                try
                {
                    // A false result keeps the entered address so the user can retry; only a true
                    // result clears it and leaves the page.
                    if (await loginService.RegisterAccount(Email))
                    {
                        await ShowSuccessPopupAsync("Registrierung erfolgreich", "Sie erhalten in Kürze eine Email mit Ihrem Passwort.", "popup_done_symbol", Color.FromArgb("009647"));

                        ClearInputs();

                        // Runs after the success popup is dismissed, since ShowPopupAsync
                        // completes only when the popup closes.
                        await Shell.Current.GoToAsync("///login");
                    }
                    else
                    {
                        await ShowErrorPopupAsync("Registrierung fehlgeschlagen", "Bitte versuchen Sie es später noch einmal.");
                    }
                }
                catch (Exception ex)
                {
                    // The user sees the same generic text as for a false result; the cause is kept
                    // only in the log.
                    Log.Error(ex.Message);
                    await ShowErrorPopupAsync("Ein Fehler ist aufgetreten", "Bitte versuchen Sie es später noch einmal.");
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

        [RelayCommand]
        async Task BackToLogin()
        {
            ClearInputs();

            await Shell.Current.GoToAsync("///login");
        }

        /// <summary>
        /// Shared by the success path and the back command, so the page starts empty when reached
        /// again.
        /// </summary>
        void ClearInputs()
        {
            Email = string.Empty;
        }

        async Task ShowErrorPopupAsync(string title, string message)
        {
            var popupView = new PopupView(new PopupViewModel()
            {
                PopupTitel = title,
                Message = message
            });

            await Shell.Current.CurrentPage.ShowPopupAsync(popupView);
        }

        /// <summary>
        /// Unlike the error popup, this variant also sets an image and a title color on the view
        /// model.
        /// </summary>
        async Task ShowSuccessPopupAsync(string title, string message, string imageSource, Color titleColor)
        {
            var popupView = new PopupView(new PopupViewModel()
            {
                PopupTitel = title,
                Message = message,
                ImageSource = imageSource,
                TitelColor = titleColor
            });

            await Shell.Current.CurrentPage.ShowPopupAsync(popupView);
        }
    }
}
