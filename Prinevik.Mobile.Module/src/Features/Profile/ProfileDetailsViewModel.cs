/*
 * Loads and shows the profile of one account and offers commands to edit or delete it. Shell
 * navigation hands the account in through ApplyQueryAttributes, and LoadOnAppearing then fetches
 * that account's customer data. The computed flags read CurrentAccount and CurrentCustomerData and
 * are re-notified whenever either changes. Deletion works on the account read from the data
 * provider, not on CurrentAccount: it asks for confirmation, deactivates the account, shows a
 * confirmation popup and then runs Logout. Logout clears the account locally and in storage,
 * broadcasts the change, and navigates back.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Features.Profile;

public partial class ProfileDetailsViewModel : ValidatorViewModelBase, IQueryAttributable
{
    private static readonly ILog Log = LogManager.GetLog(typeof(ProfileDetailsViewModel));

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCurrentAccountVerified))]
    [NotifyPropertyChangedFor(nameof(AccountCanNotBeDeleted))]
    private Account currentAccount;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsMobileNumberVisible))]
    private CustomerData currentCustomerData;

    private readonly ICustomerService customerService;
    private readonly IDataProvider dataProvider;
    private readonly AccountDeactivationService accountDeactivationService;

    /// <summary>
    /// Geaenderte Accountdaten vom Kunden empfangen
    /// </summary>
    /// <param name="query">benoetigte Parameter fuer die ViewModelInitialisierung</param>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The indexer throws when the key is absent, while a value of another type becomes null,
        // which LoadOnAppearing then skips.
        CurrentAccount = query["CurrentAccount"] as Account;
        OnPropertyChanged(nameof(CurrentAccount));
    }

    public override async Task LoadOnAppearing()
    {
        try
        {
            IsBusy = true;

            // Without an account no request is made, and CurrentCustomerData keeps whatever value
            // it already had.
            if (CurrentAccount is not null)
            {
                CurrentCustomerData = await customerService.GetCustomerData(CurrentAccount);
            }
        }
        catch (Exception e)
        {
            // Load failures are only logged; the finally block still clears IsBusy.
            Log.Error("Fehler beim Laden der Kundendaten", e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// A null account gives null == false, which is false, so only an account with a non-empty
    /// Kundennummer counts as verified.
    /// </summary>
    public bool IsCurrentAccountVerified => CurrentAccount?.Kundennummer.IsNullOrEmpty() == false;

    public bool IsMobileNumberVisible => !string.IsNullOrWhiteSpace(CurrentCustomerData?.MobileNumber);

    /// <summary>
    /// Either flag alone blocks deletion; a null account or unset flags yield false.
    /// </summary>
    public bool AccountCanNotBeDeleted => (CurrentAccount?.HasActiveAbos ?? false) || CurrentAccount?.HasActiveTickets == true;

    public ProfileDetailsViewModel(ICustomerService customerService, IDataProvider dataProvider, AccountDeactivationService accountDeactivationService)
    {
        Assert.NotNull(customerService, nameof(customerService));
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(accountDeactivationService, nameof(accountDeactivationService));

        this.customerService = customerService;
        this.dataProvider = dataProvider;
        this.accountDeactivationService = accountDeactivationService;
    }

    [RelayCommand]
    public async Task AccountLoeschen()
    {
        // Stays false unless the popup returns a bool, so a dismissed popup or any other result
        // deletes nothing.
        bool result = default;
        try
        {
            // When no account is stored, the command ends silently without showing any popup.
            var account = await dataProvider.GetStoredData<Account>();

            if (account is not null)
            {
                var yesNoPopup = new YesNoPopupView(new YesNoPopupViewModel
                {
                    PopupTitel = "Account löschen?",
                    Message = "Dein Account wird gelöscht. Ein Zugriff auf deinen Account und deine Tickets ist danach weder in der App noch auf der Webseite möglich! Die Löschung betrifft ausschließlich dein Benutzerkonto. Bereits bestehende Abonnements bleiben davon unberührt und müssen separat gekündigt werden"
                });

                var popupAnswer = await Shell.Current.CurrentPage.ShowPopupAsync(yesNoPopup);
                if (popupAnswer is bool boolResult)
                {
                    result = boolResult;
                }

                if (result)
                {
                    // A false result leaves the user logged in and shows no message.
                    var accountDeleted = await accountDeactivationService.DeactivateAccount(account);
                    if (accountDeleted)
                    {
                        var popup = new PopupView(new PopupViewModel
                        {
                            PopupTitel = "Account gelöscht",
                            Message = "Der Account wurde gelöscht, Sie werden ausgeloggt.",
                            ImageSource = "popup_done_symbol",
                            TitelColor = Color.FromArgb("009647"),
                        });

                        // Awaiting the popup delays Logout until the user has closed the
                        // confirmation.
                        await Shell.Current.CurrentPage.ShowPopupAsync(popup);

                        await Logout();
                    }
                }
            }
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Löschen des Accounts", e);
        }
    }

    [RelayCommand]
    public async Task OpenEditProfile()
    {
        try
        {
            // Both values are passed as they are, possibly null if loading has not finished or
            // failed.
            var navigationParameter = new Dictionary<string, object>
            {
                { "CurrentAccount", CurrentAccount },
                { "CurrentCustomerData", CurrentCustomerData }
            };

            await Shell.Current.GoToAsync("EditProfileView", navigationParameter);
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Navigieren zum Profil bearbeiten.", e);
        }
    }

    private async Task Logout()
    {
        try
        {
            // Resetting the property raises change notifications for IsCurrentAccountVerified and
            // AccountCanNotBeDeleted as well.
            CurrentAccount = default;

            dataProvider.RemoveStoredData<Account>();
            // Sends a message carrying a null account to recipients registered on the default
            // messenger.
            WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(default));

            // ".." pops one page back from the current Shell route.
            await Shell.Current.GoToAsync("..");
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Logout.", e);
        }
    }
}
