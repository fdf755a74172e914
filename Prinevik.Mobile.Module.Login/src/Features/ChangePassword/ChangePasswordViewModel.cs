/*
 * Runs the password-change form. Navigation parameters say whether a change is forced, and a
 * forced change brings up a notice popup. The command validates the form, checks the entries
 * against the password policy with the stored account, and submits a change request. Policy
 * violations, a refused change and exceptions are reported through popups, and exceptions are also
 * logged. On success the page is popped, a success popup is shown and navigation goes to the login
 * route.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dralelin.Modules.Benutzerverwaltung;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Login.Services;
using Prinevik.Mobile.Services;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.ChangePassword
{
    public partial class ChangePasswordViewModel : ValidatorViewModelBase, IQueryAttributable
    {
        /// <summary>
        /// Each of the three password fields is required and reports its error through data-error
        /// notification, labelled by its display name.
        /// </summary>
        [ObservableProperty, NotifyDataErrorInfo, Display(Name = "Altes Passwort")]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string oldPassword;

        [ObservableProperty, NotifyDataErrorInfo, Display(Name = "Neues Passwort")]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string newPassword;

        [ObservableProperty, NotifyDataErrorInfo, Display(Name = "Neues Passwort bestätigen")]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string newPasswordConfirmation;

        /// <summary>
        /// Starts hidden, and TogglePassword flips it.
        /// </summary>
        [ObservableProperty]
        private bool passwordIsHidden = true;

        /// <summary>
        /// Filled from the navigation query; a change to true shows the forced-change popup through
        /// the generated change hook.
        /// </summary>
        [ObservableProperty]
        private bool isPasswordChangeRequired;

        private static readonly ILog Log = LogManager.GetLog(typeof (ChangePasswordViewModel));
        
        private readonly MobilePasswordPolicy passwordPolicy;
        private readonly IPasswordService passwordService;
        private readonly IDataProvider dataProvider;
        private readonly IAlertService popupService;

        public ChangePasswordViewModel(IPasswordService passwordService, IDataProvider dataProvider,
            IAlertService popupService, MobilePasswordPolicy passwordPolicy)
        {
            Assert.NotNull(passwordService);
            Assert.NotNull(dataProvider);
            Assert.NotNull(popupService);
            Assert.NotNull(passwordPolicy);

            this.passwordService = passwordService;
            this.dataProvider = dataProvider;
            this.popupService = popupService;
            this.passwordPolicy = passwordPolicy;
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // A missing key counts as false; a present key must hold a bool, and any other value
            // type fails the cast.
            IsPasswordChangeRequired = query.TryGetValue(nameof(IsPasswordChangeRequired), out object required)
                && (bool) required;
            // The generated setter only notifies when the value changes, so this raises the
            // notification even if it stayed the same.
            OnPropertyChanged(nameof(IsPasswordChangeRequired));
        }

        [RelayCommand]
        private async Task ChangePassword(RadDataForm dataForm)
        {
            try
            {
                // The form's own validation runs first, and any error there ends the command
                // before the stored account is read.
                dataForm.ValidateChanges();
                if (dataForm.HasValidationErrors)
                {
                    return;
                }

                Account account = await dataProvider.GetStoredData<Account>();
                // The policy receives old, new and confirmation together with the stored account,
                // which may be null.
                List<ValidationResult> passwordValidationResults =
                    passwordPolicy.Validate(OldPassword, NewPassword, NewPasswordConfirmation, account).ToList();
                if (passwordValidationResults.Count != 0)
                {
                    // With two broken rules, the popup shows both messages on separate lines.
                    string errorMessage = string.Join(Environment.NewLine,
                        passwordValidationResults.Select(x => x.ErrorMessage));
                    await popupService.DisplayPopup("Fehler", errorMessage);
                    return;
                }

                ChangePasswordRequest passwordRequest = new ChangePasswordRequest
                {
                    AccountName = account?.LoginName,
                    OldPassword = OldPassword,
                    NewPassword = NewPassword
                };
                bool passwordChanged = await passwordService.ChangePassword(passwordRequest);
                if (!passwordChanged)
                {
                    await popupService.DisplayPopup("Fehler", "Das Passwort konnte nicht geändert werden.");
                    return;
                }

                // The change page is removed before the success popup, and the absolute login
                // route then replaces the navigation stack.
                await Shell.Current.Navigation.PopAsync();
                await popupService.DisplaySuccessPopup("Passwort geändert", "Das Passwort wurde erfolgreich\n geändert.");
                await Shell.Current.GoToAsync($"///login");
            }
            catch (Exception ex)
            {
                await popupService.DisplayPopup("Fehler", "Das Passwort konnte nicht geändert werden.");
                
                Log.Error("Fehler beim Ändern des Passworts", ex);
            }
        }

        [RelayCommand]
        private void TogglePassword()
        {
            PasswordIsHidden = !PasswordIsHidden;
        }

        /// <summary>
        /// The generated hook runs after the value has changed, and only a change to true brings up
        /// the popup.
        /// </summary>
        partial void OnIsPasswordChangeRequiredChanged(bool value)
        {
            if (value)
            {
                DisplayChangePasswordPopup();
            }
        }

        /// <summary>
        /// The change hook starts this without awaiting it, and the popup appears after a 200
        /// millisecond delay.
        /// </summary>
        private async void DisplayChangePasswordPopup()
        {
            await Task.Delay(200);
            await popupService.DisplayPopup("Passwortänderung erforderlich", "Ihr Passwort muss geändert werden.");
        }
    }
}
