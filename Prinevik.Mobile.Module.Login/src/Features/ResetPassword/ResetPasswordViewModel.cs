/*
 * Drives a password-reset form: the Email field is validated by data annotations, and the
 * ResetPassword command asks the online login service to reset that address's password. On success
 * it shows a popup and navigates back one page. IsBusy stays true for the whole attempt. Server
 * errors go to the shared server-exception handler and are logged, and any other failure is logged
 * and shown as a generic popup.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using System.ComponentModel.DataAnnotations;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.ResetPassword
{
    public partial class ResetPasswordViewModel : ValidatorViewModelBase
    {
        private readonly ILog Log = LogManager.GetLog(typeof(ResetPasswordViewModel));

        #region Fields / Properties

        private readonly IAlertService alertService;
        private readonly IOnlineLoginService loginService;

        [ObservableProperty]
        [NotifyDataErrorInfo]
        [Display(Name = "Email")]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        [RegularExpression(@"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$", ErrorMessage = "Keine gültige Email Adresse")]
        private string email;

        #endregion

        #region Constructor

        public ResetPasswordViewModel(IOnlineLoginService loginService, IAlertService alertService)
        {
            Assert.NotNull(loginService, nameof(loginService));
            Assert.NotNull(alertService, nameof(alertService));

            this.loginService = loginService;
            this.alertService = alertService;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Generates ResetPasswordCommand, whose command parameter must be the form being
        /// validated.
        /// </summary>
        [RelayCommand]
        private async Task ResetPassword(RadDataForm dataForm)
        {
            try
            {
                IsBusy = true;
                dataForm.ValidateChanges();
                if (dataForm.HasValidationErrors)
                {
                    // Returning here still runs the finally block, so IsBusy is cleared.
                    return;
                }

                // A false result shows nothing and keeps the user on the page.
                if (await loginService.ResetPassword(this.Email))
                {
                    await this.alertService.DisplaySuccessPopup("Passwort zurückgesetzt",
                        "Dein Passwort wurde zurückgesetzt. Bitte überprüfe deinen E-Mail-Eingang, um den Vorgang abzuschließen.");
                    // ".." pops back to the page that opened this one.
                    await Shell.Current.GoToAsync("..");
                }
            }
            catch (Dralelin.Communication.ServerException e)
            {
                // This branch itself only logs the message the handler returns and shows no popup.
                var errorMessage = await ServerExceptionService.HandleServerException(e);
                Log.Error(errorMessage);
            }
            catch (Exception e)
            {
                Log.Error("Fehler beim Zurücksetzen des Passworts", e);
                await alertService.DisplayPopup("Fehler", "Bitte versuchen Sie es später noch einmal.");
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        #endregion
        
    }
}
