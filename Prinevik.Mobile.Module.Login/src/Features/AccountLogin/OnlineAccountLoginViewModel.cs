/*
 * Backs the account login screen: it checks the two required fields, then asks the online login
 * service to verify the credentials. On success it stores the account and runs the updater and the
 * account validator. Afterwards it either routes to the password change screen or announces the
 * new account and goes home. A failed or throwing update or validation removes the stored account
 * again, and exceptions end in a log entry, plus a popup for non-server errors, instead of
 * propagating.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Helpers;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Messages;
using Briraria.Diagnostics;
using System.ComponentModel.DataAnnotations;
using Prinevik.Mobile.Module.Login.Services;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Services.Background;
using System.Reflection;
using Dralelin.Communication;
using Microsoft.Maui.ApplicationModel;

namespace Prinevik.Mobile.Module.Login.Features.AccountLogin;

public partial class OnlineAccountLoginViewModel : ValidatorViewModelBase
{
    private static readonly ILog Log = LogManager.GetLog(typeof(OnlineAccountLoginViewModel));

    private readonly IOnlineLoginService onlineLoginService;
    private readonly IDataProvider dataProvider;
    private readonly IAccountLoginValidator loginValidator;
    private readonly IMobileUpdater updater;
    private readonly IAlertService popupService;

    /// <summary>
    /// Both fields are required; Login's ValidateAllProperties checks these attributes, and a blank
    /// value stops the command before any network call.
    /// </summary>
    [ObservableProperty, NotifyDataErrorInfo]
    [Display(Name = "Benutzer-ID")]
    [Required(ErrorMessage = "Eingabe erforderlich")]
    string benutzerId;

    [ObservableProperty, NotifyDataErrorInfo]
    [Display(Name = "Passwort")]
    [Required(ErrorMessage = "Eingabe erforderlich")]
    string password;

    /// <summary>
    /// Display strings built once in the constructor; they are plain properties and raise no change
    /// notifications.
    /// </summary>
    public string VersionNummer { get; set; }
    public string SerialNumber { get; set; }

    [ObservableProperty] private bool passwordIsHidden = true;

    public OnlineAccountLoginViewModel(
        IOnlineLoginService onlineLoginService,
        IDataProvider dataProvider,
        IAccountLoginValidator loginValidator,
        ISystemInfo systemInfo,
        IMobileUpdater updater,
        IAlertService popupService)
    {
        // Every dependency must be present; systemInfo is read only here for the serial number and
        // is not kept.
        Assert.NotNull(onlineLoginService);
        Assert.NotNull(dataProvider);
        Assert.NotNull(loginValidator);
        Assert.NotNull(systemInfo);
        Assert.NotNull(updater);
        Assert.NotNull(popupService);

        this.onlineLoginService = onlineLoginService;
        this.dataProvider = dataProvider;
        this.loginValidator = loginValidator;
        this.updater = updater;
        this.popupService = popupService;

        VersionNummer = $"Version {AppInfo.Current.VersionString}";
        SerialNumber = $"SN: {systemInfo.SerialNumber}";
    }

    [RelayCommand]
    private async Task Login()
    {
        try
        {
            // Set inside the try, so the finally resets it on every exit, including the early
            // return on validation errors.
            IsBusy = true;

            ClearErrors();
            ValidateAllProperties();

            if (HasErrors)
            {
                return;
            }

            var (account, errorMessage) = await onlineLoginService.ValidateUserData(BenutzerId, Password);

            // The credentials count as accepted only when both LoginName and ClearPassword are
            // set; otherwise the service's message, or a default text, is shown.
            if (account?.LoginName != null && account.ClearPassword != null)
            {
                // An account lacking the "is_App" permission gets a popup, and nothing is stored.
                var hasAppPermission = PermissionsHelper.CheckIfPermissionIsIncluded(account.Berechtigungen, "is_App");

                if (hasAppPermission)
                {
                    // The account is stored before the updater and validator run, which is why the
                    // failure paths below remove it again.
                    await dataProvider.SetStoredData(account);

                    bool updateSuccessful, isSuccess;
                    string error;
                    try
                    {
                        (updateSuccessful, error) = await updater.StartUpdaterWithAccount(true);

                        await Task.Delay(500);

                        (isSuccess, error) = await loginValidator.ValidateAsync(account);
                    }
                    catch
                    {
                        // Removes the stored account, then rethrows so the outer catch blocks
                        // handle the error.
                        dataProvider.RemoveStoredData<Account>();
                        throw;
                    }

                    // error holds the validator's message, because the second call overwrites the
                    // updater's; e.g. the update fails, the validator returns (true, null), and
                    // the popup shows the default blocked text.
                    if (updateSuccessful && isSuccess)
                    {
                        if (account.ChangePasswordAtNextLogin)
                        {
                            // Navigate to change password
                            var navigationParameters = new Dictionary<string, object>
                                {
                                    { "IsPasswordChangeRequired", true }
                                };

                            // Returns before SendMessages and before clearing Password, so the
                            // stored account stays and no account change is announced yet.
                            await Shell.Current.GoToAsync("ChangePasswordView", navigationParameters);

                            return;
                        }

                        SendMessages(account);

                        // The password is cleared only on a successful login, before the absolute
                        // route replaces the navigation stack.
                        Password = string.Empty;

                        await Shell.Current.GoToAsync("///nav/home");
                    }
                    else
                    {
                        dataProvider.RemoveStoredData<Account>();
                        await popupService.DisplayPopup("Ein Fehler ist aufgetreten", error ?? "Anmeldung des Users wurde blockiert");
                    }
                }
                else
                {
                    await popupService.DisplayPopup("Ein Fehler ist aufgetreten", "Sie besitzen keine Berechtung zur Verwendung der App, wenden Sie sich an ihren Administrator");
                }
            }
            else
            {
                await popupService.DisplayPopup("Ein Fehler ist aufgetreten", errorMessage ?? "Die eingegebene Kombination aus Benutzer-ID und Passwort ist nicht korrekt oder der Benutzer ist nicht aktiv");
            }
        }
        catch (ServerException ex)
        {
            // Server errors are logged with the text from HandleServerException; no popup is shown
            // here.
            var errorMessage = await ServerExceptionService.HandleServerException(ex);

            Log.Error(errorMessage);
            return;
        }
        catch (Exception ex)
        {
            Log.Error($"Fehler beim Login Request! Benutzer: {BenutzerId}", ex);
            await popupService.DisplayPopup("Ein Fehler ist aufgetreten", "Bitte versuchen Sie es später noch einmal und prüfen Sie Ihre Internetverbindung.");
            return;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void TogglePassword()
    {
        PasswordIsHidden = !PasswordIsHidden;
    }

    /// <summary>
    /// Only hides the password again; the entered values and errors stay.
    /// </summary>
    [RelayCommand]
    private void Reset()
    {
        PasswordIsHidden = true;
    }

    /// <summary>
    /// Broadcasts the account through the default weak-reference messenger to any registered
    /// recipients.
    /// </summary>
    private void SendMessages(Account account)
    {
        WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(account));
    }
}
